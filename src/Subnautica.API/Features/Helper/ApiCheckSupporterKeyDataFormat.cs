namespace Subnautica.API.Features.Helper
{
    /// <summary>
    /// The server's answer to a supporter key. ErrorMessage is a language key.
    /// </summary>
    public class ApiCheckSupporterKeyDataFormat
    {
        public bool IsError { get; set; }

        public string ErrorMessage { get; set; }
    }
}
