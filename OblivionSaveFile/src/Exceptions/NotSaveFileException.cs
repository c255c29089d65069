namespace Oblivion.SaveFile.Exceptions
{
	/// <summary>
	/// The exception that is thrown when a save file is loaded that is not Oblivion save game file.
	/// </summary>
	public class NotSaveFileException : SaveFileException
	{
		public NotSaveFileException( string message )
			: base(message)
		{
		}
	}
}
