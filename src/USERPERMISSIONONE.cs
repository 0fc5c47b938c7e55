namespace TRANSPORTMANAGEMENTSOFTWARE
{
    /// <summary>
    /// LOGIN opens this for Admin and T users; it does the same job as USERPERMISSIONTWO, which
    /// is the fuller of the two, so it is that screen.
    /// </summary>
    public class USERPERMISSIONONE : USERPERMISSIONTWO
    {
    }
}
