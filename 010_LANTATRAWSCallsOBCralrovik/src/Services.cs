// ParcelConstat.cs imports this namespace; no type of it is named anywhere in the files.
namespace LANTATRA.WSCalls.Services
{
}
