namespace braroNix
{
    /// <summary>
    /// Header row of an Exchange mailbox item; only held in lists so far.
    /// </summary>
    public class ExMailHeaderClass
    {
    }
}
