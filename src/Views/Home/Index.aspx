<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ID="indexTitle" ContentPlaceHolderID="TitleContent" runat="server">
    Home Page
</asp:Content>

<asp:Content ID="indexContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2><%= Html.Encode(ViewBag.Message) %></h2>

    <p>
        In this example, we will execute a stored procedure 
        within grid when user clicks on the button "Sales Totals," 
        and then we will use returned data to create a chart. 
        In addition, there is also a dropdown menu that has a list 
        of customers. If you select a customer, another chart 
        will be created. Please feel free to play with button and dropdown, 
        try several different options.
    </p>

    <div id="grid" style="float: left; width: 48%"></div>
    <div id="chart1" style="float: left; width: 43%"></div>

    <div id="comboCustomers" style="float: left; margin-top: 25px"></div>    
    <div id="chart2" style="clear: both; float: left; padding-top: 3%;"></div>

    <link href="<%= Url.Content("~/Content/kendo.common.css") %>"
        rel="stylesheet" type="text/css" />
        
    <link href="<%= Url.Content("~/Content/kendo.default.css") %>"
        rel="stylesheet" type="text/css" />

    <script src="<%= Url.Content("~/Scripts/jquery-2.1.4.min.js") %>"
        type="text/javascript"></script>

    <script src="<%= Url.Content("~/Scripts/kendo.all.min.js") %>"
        type="text/javascript"></script>

    <script>        
        $(document).ready(function () {
            var serviceUrl = window.location.protocol + "//" +
            window.location.host + "/revenue/getRevenue";

            var ds = new kendo.data.DataSource({
                transport: {
                    read: {
                        url: serviceUrl,
                        type: "POST",
                        dataType: "json"
                    }
                },
                schema: {
                    data: function (data) {
                        return data;
                    }
                },
                group: {
                    field: "MonthNumber",
                    dir: "asc",
                    aggregates: [{
                        field: "Revenue",
                        aggregate: "sum"
                    }]
                }
            });

            $("#grid").kendoGrid({
                dataSource: ds,
                columns: [{
                    field: "MonthName",
                    title: "",
                    groupHeaderTemplate: "#= value # totals:"
                }, {
                    field: "Revenue",
                    title: "Revenue",
                    groupFooterTemplate: "#= data.aggregates.Revenue.sum #",
                    format: "{0:c}"
                }]
            });

            var chart = $("#chart1").kendoChart({
                theme: $(document).data("kendoSkin") || "default",
                title: {
                    text: "Sales by Month"
                },
                dataSource: ds,
                series: [{
                    type: "bar",
                    field: "Revenue",
                    categoryField: "MonthName",
                    name: "Month totals"
                }],
                categoryAxis: {
                    field: "MonthName"
                }
            }).data("kendoChart");

            $("#comboCustomers").kendoComboBox({
                dataTextField: "CompanyName",
                dataValueField: "CustomerID",

                dataSource: new kendo.data.DataSource({
                    transport: {
                        read: {
                            url: "/Home/Customers",
                            type: "GET",
                            dataType: "json"
                        }
                    }
                }),
                change: function (e) {
                    var userID = this.value();
                    $("#chart2").empty();
                    $("#chart2").kendoChart({
                        theme: $(document).data("kendoSkin") || "default",
                        title: {
                            text: "Purchases of this customer"
                        },
                        dataSource: new kendo.data.DataSource({
                            transport: {
                                read: {
                                    url: "/Home/Orders/",
                                    type: "GET",
                                    dataType: "json",
                                    data: { userID: userID }
                                }
                            }
                        }),
                        series: [{
                            type: "column",
                            field: "Freight",
                            categoryField: "OrderID"
                        }]
                    })

                    if (!userID) {
                        $("#chart2").data("kendoChart").destroy();
                        $("#chart2").empty();
                    };

                }
            });
        });
        </script>
</asp:Content>
