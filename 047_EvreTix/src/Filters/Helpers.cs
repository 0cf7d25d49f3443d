namespace EvreTix.Filters
{
    /// <summary>
    /// Events for filter periods 
    /// </summary>
    public delegate void OnFilterPeriodsFieldValueChanged();
}
