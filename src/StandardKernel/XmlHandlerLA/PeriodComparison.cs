namespace LogicArchiveIndex
{
    internal enum PeriodComparison
    {
        StartLessThanStop = -1,
        StartAndStopAreEqual = 0,
        StartGreaterThanStop = 1
    }
}
