namespace protocol
{
    /// <summary>
    /// 狗的性别（PtCntUserDogInfo.Gender：1 公，2 母）
    /// </summary>
    public enum GENDER
    {
        GENDER_FEMALE = 2,
    }
}
