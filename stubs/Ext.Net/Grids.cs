// Stand-in for Ext.NET 1.x: grid, column and tree members that the product's grids and trees use.
namespace Ext.Net
{
    public partial class ImageCommandColumn
    {
        public override string XType
        {
            get { return "imagecommandcolumn"; }
        }
    }
}
