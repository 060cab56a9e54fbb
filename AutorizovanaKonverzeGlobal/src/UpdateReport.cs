namespace AutorizovanaKonverze.Global
{
    /// <summary>
    /// Progress message for one row, identified by its guid.
    /// </summary>
    public class UpdateReport
    {
        public string Message { get; set; }
        public string RowGuid { get; set; }
        public eFileState FileState{get;set;}
        public int ProgressPercentage { get; set; }
    }
}
