using System;

namespace Oblivion.SaveFile.Exceptions
{
	/// <summary>
	/// The exception that is thrown when the data of a save file is not in the expected format.
	/// </summary>
	public class InvalidStreamException : SaveFileException
	{
		public InvalidStreamException( string message )
			: base(message)
		{
		}

		public InvalidStreamException( string message, Exception innerException )
			: base(message, innerException)
		{
		}
	}
}
