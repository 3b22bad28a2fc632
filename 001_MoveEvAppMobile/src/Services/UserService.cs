using System.Threading.Tasks;

namespace Move.EvApp.Mobile.Services
{
	/// <summary>
	/// Authentication ignores its arguments and always returns a completed task holding true.
	/// </summary>
	class UserService
	{
		public Task<bool> Authentication(string user, string password)
		{
			return Task.FromResult(true);
		}
	}
}
