/*
 * Defines a contract for sending email, given a single email string.
 */
namespace WineApp
{
    public interface ISendEmail
    {
        void Send(string email);
    }
}
