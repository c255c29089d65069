namespace Oblivion.SaveFile.Exceptions
{
	/// <summary>
	/// The exception that is thrown when a save file is loaded with unsupported version. Currently supported version is 125.
	/// </summary>
	public class NotSupportedVersionException : SaveFileException
	{
		public NotSupportedVersionException( string message )
			: base(message)
		{
		}
	}
}
