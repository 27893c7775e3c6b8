namespace userControls
{
    /// <summary>
    /// One search condition: a combo box holding it shows its Name, and combStr is the query keyword.
    /// </summary>
    public class searchCond
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string combStr { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// A year item of the time list; combStr is its date range, such as "2020-01-01~2020-12-31".
    /// </summary>
    public class SearchTime : searchCond
    {
    }
}
