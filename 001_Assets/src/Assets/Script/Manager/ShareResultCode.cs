// 分享结果码(与Java端回传的数字一致)
public enum ShareResultCode
{
    /// <summary>
    /// Numbered from zero: Success 0, Failed 1, Cancel 2.
    /// </summary>
    Success,
    Failed,
    Cancel,
    ShareoNotExist,
    NoFriends,
    NoUninstalledApp,
    SendSuccessfully,
    SendRequestNumMore
}
