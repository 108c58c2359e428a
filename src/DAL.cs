namespace PolicyStatus
{
    public class DAL
    {
    }
}
