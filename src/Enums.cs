namespace VALRELIO.Runtime.WebControls
{
    /// <summary>How a range rule treats a bound.</summary>
    public enum BoundType
    {
        Include,
        Exclude,
        Ignore
    }

    /// <summary>The operator of a property comparison rule.</summary>
    public enum ComparisonType
    {
        Equal,
        NotEqual,
        GreatThan,
        GreatEqual,
        LessThan,
        LessEqual
    }

    /// <summary>The operator of a string rule.</summary>
    public enum StringOperator
    {
        Equal,
        NotEqual,
        Contains,
        StartsWith,
        EndsWith
    }

    public enum ButtonAlignType
    {
        Left,
        Center,
        Right
    }

    /// <summary>Whether a link goes to an address or to a page of the platform.</summary>
    public enum HyperLinkType
    {
        Href,
        Page
    }

    /// <summary>Written as the member's name, so the members are the client's lower-case values.</summary>
    public enum TextAlign
    {
        left,
        center,
        right
    }

    public enum VerticalAlign
    {
        top,
        middle,
        bottom
    }

    /// <summary>How a field shows its trigger.</summary>
    public enum TriggerShowType
    {
        Float,
        Always,
        Hidden
    }

    /// <summary>What an icon column shows.</summary>
    public enum DisplayType
    {
        Image,
        Text,
        ImageAndText
    }

    /// <summary>How a memo column shows its text.</summary>
    public enum BrowseType
    {
        Text,
        Html
    }

    public enum SelectModeType
    {
        Row,
        Cell,
        Checkbox
    }

    /// <summary>Whether an Include is a script or a style.</summary>
    public enum IncludeModeType
    {
        Script,
        Style
    }

    public enum DataFieldType
    {
        Auto,
        String,
        Int,
        Float,
        Boolean,
        Date
    }

    public enum EntityViewPropertyType
    {
        None,
        ReadOnly,
        Hidden,
        Disabled
    }

    public enum EntityViewFieldPropertyType
    {
        None,
        ReadOnly,
        Hidden,
        Disabled,
        AllowBlank
    }

    public enum LookupInputMappingType
    {
        Entity,
        Constant,
        Control
    }

    public enum LookupOutputMappingType
    {
        Entity,
        Control
    }
}
