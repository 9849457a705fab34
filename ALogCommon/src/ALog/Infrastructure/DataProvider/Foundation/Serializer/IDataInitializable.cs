/*
 * Contract for a type that offers a single parameterless Initialize step.
 */
namespace ALog.Infrastructure.DataProvider.Foundation.Serializer
{
	/// <summary>
	/// IDataInitializable.
	/// </summary>
	public interface IDataInitializable 
	{
		void Initialize();
	}
}
