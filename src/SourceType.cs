namespace FenraTec
{
    /// <summary>
    /// Where an import reads its rows: an Access table or an Excel sheet.
    /// </summary>
    public enum SourceType
    {
        FromAccess,
        FromExcel
    }
}
