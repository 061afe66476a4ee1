namespace LogicArchiveIndex
{
    public enum PartOfDate
    {
        Year = 0,
        Month = 1,
        Day = 2,
    }

}
