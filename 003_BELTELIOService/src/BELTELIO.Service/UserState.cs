/*
 * Pairs a message string with an Append flag; neither constructor checks the message for null.
 */
namespace BELTELIO.Service
{
    public class UserState
    {
        #region Properties

        public bool Append { get; set; }
        public string Message { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Append keeps its default of false here.
        /// </summary>
        public UserState(string message)
        {
            this.Message = message;
        }

        public UserState(string message, bool append)
        {
            this.Append = append;
            this.Message = message;
        }

        #endregion
    }
}
