/*
 * Fixed string keys for validation rules: the rule assembly and resource names, plus the
 * identifiers of each rule kind, such as number, regex, string length, not-null and or-relation.
 */
namespace VALRELIO.Runtime.WebControls
{
  class RuleConst
  {
    public const string ASSEMBLYNAME = "VALRELIO.Runtime.Rule";
    public const string RESOURCENAME = "Validation";

    public const string DATETIMERANGE = "DATETIME_RANGE";
    public const string NUMBER = "NUMBER";
    public const string PROPERTYCOMPARISON = "PROPERTY_COMPARISION";
    public const string REGEX = "REGEX";
    public const string STRING = "STRING";
    public const string STRINGLENGTH = "STRING_LENGTH";
    public const string UNIQUE = "UNIQUE";

    public const string NOTNULL = "NOTNULL";

    public const string ORRELATION = "OR_RELATION";

    public const string LENGTHNAME = "LENGTH_NAME";
  }
}
