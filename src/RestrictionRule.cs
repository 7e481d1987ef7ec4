/*
 * Abstract ConstraintRule subtype with no members, usable only through derived classes.
 */
using System.Xml.Serialization;

namespace VALRELIO.Runtime.WebControls
{
    public abstract class RestrictionRule : ConstraintRule
    {
    }
}
