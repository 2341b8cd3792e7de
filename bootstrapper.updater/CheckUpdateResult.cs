namespace bootstrapper.updater
{
    /// <summary>
    /// 更新状态
    /// </summary>
    public enum CheckUpdateResult
    {
        Error = 0,      // 不确定原因
        NoUpdate = 1,   // 不用更新
        Recommend = 2,  // 推荐更新，取决于recommendCallback的实现
        Force = 3       // 强制更新
    }
}
