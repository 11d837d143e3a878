namespace Brarovo.Front.Api
{
    public interface ILicensingService
    {
    }

    public interface ILog
    {
        void Info(string message);
    }
}
