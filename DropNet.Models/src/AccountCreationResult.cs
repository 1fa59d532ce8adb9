/*
 * Carries a success flag and an error category for an account-creation outcome.
 */
namespace DropNet.Models
{
    public class AccountCreationResult
    {
        public enum ErrorTypes
        {
            Unknown,
            EmailInUse,
        }

        /// <summary>
        /// Defaults to Unknown, the enum's first value, until set.
        /// </summary>
        public ErrorTypes errorType { get; set; }

        public bool success { get; set; }
    }
}
