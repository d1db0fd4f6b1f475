// Stand-in for the suite's sign-in (a service this machine can't reach). It lets the code run:
// the sign-in is taken as done.
using System.Threading.Tasks;

namespace Obsalin
{
    public static class frmlogin
    {
        public static Task<bool> DoLogin(string installCode) => Task.FromResult(true);
    }
}
