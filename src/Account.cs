/*
 * Holds an account's code and numeric id; App.Company fills only Code.
 */
namespace Obsalin
{
    public class Account
    {
        public string Code { get; set; }
        public int Id { get; set; }
    }
}
