/*
 * Defines a contract for placing a phone call to a given number.
 */
namespace WineApp
{
    public interface IMakePhoneCall
    {
        void Call(string phoneNumber);
    }
}
