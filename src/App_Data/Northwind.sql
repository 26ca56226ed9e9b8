-- A small stand-in for SQL Server's Northwind: only the columns that the program and the view read.
CREATE TABLE Customers (CustomerID nchar(5) PRIMARY KEY, CompanyName nvarchar(40) NOT NULL);
CREATE TABLE Orders (OrderID int PRIMARY KEY, CustomerID nchar(5) REFERENCES Customers,
  OrderDate datetime, Freight money);
CREATE TABLE "Order Details" (OrderID int NOT NULL REFERENCES Orders, ProductID int NOT NULL,
  UnitPrice money NOT NULL, Quantity smallint NOT NULL, Discount real NOT NULL DEFAULT 0,
  PRIMARY KEY (OrderID, ProductID));
CREATE VIEW "Order Subtotals" AS
  SELECT OrderID, SUM(UnitPrice * Quantity * (1 - Discount)) AS Subtotal
  FROM "Order Details" GROUP BY OrderID;

INSERT INTO Customers VALUES ('ALFKI', 'Alfreds Futterkiste'), ('ANATR', 'Ana Trujillo Emparedados y helados'),
  ('AROUT', 'Around the Horn'), ('BERGS', 'Berglunds snabbkop');
INSERT INTO Orders VALUES (10308, 'ANATR', '1996-09-18 00:00:00', 1.61),
  (10355, 'AROUT', '1996-10-15 00:00:00', 41.95), (10625, 'ANATR', '1997-08-08 00:00:00', 43.9),
  (10643, 'ALFKI', '1997-08-25 00:00:00', 29.46), (10692, 'ALFKI', '1997-10-03 00:00:00', 61.02);
INSERT INTO "Order Details" VALUES (10308, 69, 28.8, 1, 0), (10308, 70, 12, 5, 0),
  (10355, 24, 3.6, 25, 0), (10355, 57, 15.6, 25, 0), (10625, 14, 23.25, 3, 0), (10625, 42, 14, 5, 0),
  (10643, 28, 45.6, 15, 0.25), (10643, 39, 18, 21, 0.25), (10692, 63, 43.9, 20, 0);
