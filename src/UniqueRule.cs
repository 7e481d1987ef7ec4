/*
 * Concrete, memberless ConstraintRule; all its behavior comes from the base class.
 */
using System.Xml.Serialization;

namespace VALRELIO.Runtime.WebControls
{
    public class UniqueRule : ConstraintRule
    {
    }
}
