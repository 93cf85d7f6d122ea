namespace Zendetor.License
{
    using System;

    /// <summary>
    /// Номер лицензии имеет неверный формат.
    /// </summary>
    public class LicenseIncorrectException : Exception
    {
    }
}
