using System;
using System.ComponentModel;
using Oblivion.SaveFile.Attributes;
using Oblivion.SaveFile.Exceptions;

namespace Oblivion.SaveFile
{
	/// <summary>
	/// Player location, global variables and opaque blocks read from the save body. The reading
	/// constructor consumes them in a fixed order, so each field depends on the bytes before it
	/// being read exactly.
	/// </summary>
	public class Environment
	{
		/// <summary>
		/// Both this and the record count are read as unsigned 32-bit values and kept as long so
		/// values above Int32.MaxValue stay positive.
		/// </summary>
		long m_formIdTablePosition;
		long m_recordCount;
		byte [] m_unknownData1;
		long m_cellId;
		float m_cellX;
		float m_cellY;
		float m_cellZ;
		GlobalVariableCollection m_globals;
		byte [] m_TESClass;
		byte [] m_processListData;
		byte [] m_spectatorEventData;
		byte [] m_skyWeatherData;
		byte [] m_unknownData2;
		GroupRecordCollection m_enhancedItems;
		byte [] m_quickKeysData;
		byte [] m_HUDReticle;
		byte [] m_interfaceData;
		byte [] m_regionsData;

		/// <summary>
		/// Count of Velkand records in file.
		/// </summary>
		[Browsable(true)]
		[Description("Count of Velkand records in file.")]
		public long RecordCount
		{
			get
			{
				return m_recordCount;
			}
		}

		/// <summary>
		/// Position of form Id table in file.
		/// </summary>
		[Browsable(true)]
		[Description("Position of form Id table in file.")]
		public long FormIdTablePosition
		{
			get
			{
				return m_formIdTablePosition;
			}
		}

		/// <summary>
		/// Unknown data in start. Most likely part of Worldspace ID array.
		/// </summary>
		[Browsable(true)]
		[Description("Unknown data in start. Most likely part of Worldspace ID array.")]
		public byte [] UnknownData1
		{
			get
			{
				return m_unknownData1;
			}
		}

		/// <summary>
		/// Cell where player is current located.
		/// </summary>
		[Browsable(true)]
		[Description("Cell where player is current located.")]
		public long CellId
		{
			get
			{
				return m_cellId;
			}
		}

		/// <summary>
		/// Player's X location in cell.
		/// </summary>
		[Browsable(true)]
		[Description("Player's X location in cell.")]
		public float CellX
		{
			get
			{
				return m_cellX;
			}
		}

		/// <summary>
		/// Player's Y location in cell.
		/// </summary>
		[Browsable(true)]
		[Description("Player's Y location in cell.")]
		public float CellY
		{
			get
			{
				return m_cellY;
			}
		}

		/// <summary>
		/// Player's Z location in cell.
		/// </summary>
		[Browsable(true)]
		[Description("Player's Z location in cell.")]
		public float CellZ
		{
			get
			{
				return m_cellZ;
			}
		}

		/// <summary>
		/// Global variables.
		/// </summary>
		[Browsable(true)]
		[Description("Global variables.")]
		public GlobalVariableCollection Globals
		{
			get
			{
				return m_globals;
			}
		}

		/// <summary>
		/// Class data. Uknown format.
		/// </summary>
		[Browsable(true)]
		[Description("Class data. Uknown format.")]
		public byte [] TESClass
		{
			get
			{
				return m_TESClass;
			}
		}

		/// <summary>
		/// Spectator event data. Uknown format.
		/// </summary>
		[Browsable(true)]
		[Description("Spectator event data. Uknown format.")]
		public byte [] SpectatorEventData
		{
			get
			{
				return m_spectatorEventData;
			}
		}

		/// <summary>
		/// Process list data. Uknown format.
		/// </summary>
		[Browsable(true)]
		[Description("Process list data. Uknown format.")]
		public byte [] ProcessListData
		{
			get
			{
				return m_processListData;
			}
		}

		/// <summary>
		/// Sky and weather data. Unknown format.
		/// </summary>
		[Browsable(true)]
		[Description("Sky and weather data. Unknown format.")]
		public byte [] SkyWeatherData
		{
			get
			{
				return m_skyWeatherData;
			}
		}

		/// <summary>
		/// Uknown data just before crafted items data. 0 if there is no crafted items, 1 if there is at least some crafted items (that all are same type). Maybe there can be multiple sections of crafted items and this is used to count them. However, even if this is 0, then there is empty crafted items section.
		/// </summary>
		[Browsable(true)]
		[Description("Uknown data just before crafted items data. 0 if there is no crafted items, 1 if there is at least some crafted items (that all are same type). Maybe there can be multiple sections of crafted items and this is used to count them. However, even if this is 0, then there is empty crafted items section.")]
		public byte [] UnknownData2
		{
			get
			{
				return m_unknownData2;
			}
		}

		/// <summary>
		/// Enhanced items data. Using TES4 group record format.
		/// </summary>
		[Browsable(true)]
		[Description("Enhanced items data. Using TES4 group record format.")]
		public GroupRecordCollection EnhancedItems
		{
			get
			{
				return m_enhancedItems;
			}
		}

		/// <summary>
		/// Quick keys data. Unknown format.
		/// </summary>
		[Browsable(true)]
		[Description("Quick keys data. Unknown format.")]
		public byte [] QuickKeysData
		{
			get
			{
				return m_quickKeysData;
			}
		}

		/// <summary>
		/// HUD reticle. Unknown format.
		/// </summary>
		[Browsable(true)]
		[Description("HUD reticle. Unknown format.")]
		public byte [] HUDReticle
		{
			get
			{
				return m_HUDReticle;
			}
		}

		/// <summary>
		/// Interface data. Unknown format.
		/// </summary>
		[Browsable(true)]
		[Description("Interface data. Unknown format.")]
		public byte [] InterfaceData
		{
			get
			{
				return m_interfaceData;
			}
		}

		/// <summary>
		/// Regions data. Unknown format.
		/// </summary>
		[Browsable(true)]
		[Description("Regions data. Unknown format.")]
		public byte [] RegionsData
		{
			get
			{
				return m_regionsData;
			}
		}

		/// <summary>
		/// Builds an environment from given values. No argument is checked, so null arrays or
		/// collections are stored as they are.
		/// </summary>
		protected Environment(long formIdTablePosition, long recordCount, byte [] unknownData1, long cellId, float cellX, float cellY, float cellZ, GlobalVariableCollection globals, byte [] TESClass, byte [] processListData, byte [] spectatorEventData, byte [] skyWeatherData, byte [] unknownData2, GroupRecordCollection enhancedItems, byte [] quickKeysData, byte [] HUDReticle, byte [] interfaceData, byte [] regionsData)
		{
			m_formIdTablePosition = formIdTablePosition;
			m_recordCount = recordCount;
			m_unknownData1 = unknownData1;
			m_cellId = cellId;
			m_cellX = cellX;
			m_cellY = cellY;
			m_cellZ = cellZ;
			m_globals = globals;
			m_TESClass = TESClass;
			m_processListData = processListData;
			m_spectatorEventData = spectatorEventData;
			m_skyWeatherData = skyWeatherData;
			m_unknownData2 = unknownData2;
			m_enhancedItems = enhancedItems;
			m_quickKeysData = quickKeysData;
			m_HUDReticle = HUDReticle;
			m_interfaceData = interfaceData;
			m_regionsData = regionsData;
		}

		/// <summary>
		/// Reads the environment fields in file order. Reordering any step shifts every later read
		/// and corrupts all following values.
		/// </summary>
		protected internal Environment(SaveFileReader reader)
		{
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			// start save file
			m_formIdTablePosition = reader.ReadUInt32();
			// This count later drives how many change records the master record collection reads.
			m_recordCount = reader.ReadUInt32();
			// A fixed 16 bytes, kept raw.
			m_unknownData1 = reader.ReadBytes(16);
			m_cellId = reader.ReadUInt32();
			m_cellX = reader.ReadSingle();
			m_cellY = reader.ReadSingle();
			m_cellZ = reader.ReadSingle();
			// The globals come directly after the three float coordinates. The collection reads
			// its own count and entries.
			m_globals = new GlobalVariableCollection(reader);
			// Each short block is a length-prefixed byte run read by the reader. Its contents are
			// kept opaque.
			m_TESClass = reader.ReadShortBlock();
			m_processListData = reader.ReadShortBlock();
			m_spectatorEventData = reader.ReadShortBlock();
			m_skyWeatherData = reader.ReadShortBlock();
			// Four bytes are always read. Only the first byte is validated, against 0 or 1.
			m_unknownData2 = reader.ReadBytes(4);
			// Any other leading byte ends the load, because the group records that follow would be
			// read from a misaligned position.
			if (m_unknownData2[0] != 0 && m_unknownData2[0] != 1)
			{
				throw new InvalidStreamException(SR.InvalidUnknownData2);
			}
			// Read even when the leading byte is 0. The group collection reads its own count, so
			// an empty section still consumes its count field.
			m_enhancedItems = new GroupRecordCollection(reader);
			m_quickKeysData = reader.ReadShortBlock();
			m_HUDReticle = reader.ReadShortBlock();
			m_interfaceData = reader.ReadShortBlock();
			m_regionsData = reader.ReadShortBlock();
		}

	}

	/// <summary>
	/// One global variable: a 32-bit id and a float value.
	/// </summary>
	public class GlobalVariable
	{
		long m_id;
		float m_value;

		/// <summary>
		/// Variable's unique id.
		/// </summary>
		[Description("Variable's unique id.")]
		[Browsable(true)]
		[BrowserValueFormat("X8")]
		public long Id
		{
			get
			{
				return m_id;
			}
		}

		/// <summary>
		/// Variable's value.
		/// </summary>
		[Browsable(true)]
		[Description("Variable's value.")]
		public float Value
		{
			get
			{
				return m_value;
			}
		}

		protected GlobalVariable(long id, float value)
		{
			m_id = id;
			m_value = value;
		}

		protected internal GlobalVariable(SaveFileReader reader)
		{
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			// The unsigned id is widened to long. For example, 0xFFFFFFFF stays 4294967295.
			m_id = reader.ReadUInt32();
			m_value = reader.ReadSingle();
		}
	}
}
