namespace DorvaTor.DataAccessLayer
{
    /// <summary>
    /// ReaderDelegateHandler Description:
    /// Used for the delegate method usage.
    /// </summary>
    public delegate void ReaderDelegateHandler(System.Data.IDataReader reader);
}
