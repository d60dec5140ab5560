namespace braroNix
{
    /// <summary>
    /// A MAPI column name with its index; only held in a list so far.
    /// </summary>
    public class ExSetColumnNameWithIndex
    {
    }
}
