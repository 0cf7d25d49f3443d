namespace PayInterface.Envr
{
    /// <summary>
    /// The calculation methods (VoItem.Method) under which a payment document lets its income tax and levy be entered by
    /// hand: the salary's payment and its additional payment. Numbered after METHOD_CODE's (51); none stored.
    /// </summary>
    public static class Method
    {
        public const int PaySalary = 52;
        public const int AddSalary = 53;
    }
}
