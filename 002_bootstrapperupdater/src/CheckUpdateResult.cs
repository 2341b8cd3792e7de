namespace bootstrapper.updater
{
    public enum CheckUpdateResult
    {
        Error = 0,
        NoUpdate = 1,
        Recommend = 2,
        Force = 3
    }
}
