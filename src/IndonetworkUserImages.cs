namespace Obsalin
{
    // Parts of IndonetworkUserData that nothing reads.
    public class IndonetworkUserImages
    {
    }

    public class IndonetworkShowroomAddress
    {
    }
}
