<%@ Page Language="C#" %>
<%@ Register Assembly="VALRELIO.Runtime.WebControls" Namespace="VALRELIO.Runtime.WebControls" TagPrefix="v" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Orders</title>
</head>
<body>
    <form runat="server">
        <v:ResourceManager runat="server" PageName="Orders">
            <Dictionaries>
                <v:Dictionary DictID="Region" />
            </Dictionaries>
        </v:ResourceManager>
        <v:DataContext ID="OrderContext" runat="server">
            <Items>
                <v:DataSource Name="Orders" Type="Demo.Order">
                    <Fields>
                        <v:DataField Name="Id" />
                        <v:DataField Name="Status" />
                        <v:DataField Name="Customer.Name" />
                    </Fields>
                </v:DataSource>
            </Items>
        </v:DataContext>
        <v:Rules ID="OrderRules" runat="server">
            <Items>
                <v:NotNullRule PropertyAlias="Title" />
                <v:NumberRangeRule PropertyAlias="Amount" Lower="1" Upper="100" UpperBound="Exclude" />
            </Items>
        </v:Rules>
        <v:EnumField ID="Status" runat="server" EnumType="Demo.OrderStatus" />
        <v:Button ID="Save" runat="server" Text="Save" Action="save" />
    </form>
</body>
</html>
