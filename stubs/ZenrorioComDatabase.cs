// Stand-in for the connection type of another component's type library (ZenrorioComDatabase),
// which _cptTimeSurveyDets.Initialize takes as an argument. No member of it is called here.
namespace ZenrorioComDatabase
{
    public interface xnConnection
    {
    }
}
