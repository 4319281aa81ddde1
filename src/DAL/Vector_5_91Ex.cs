/*
 * Finds a solek code in a VectorInfo_5_91 table, which is loaded through BLL from a file path or
 * passed in ready-made. isExist scans the entries in order and keeps the first match's index in
 * iEntry, or leaves -1 and sets KOD_SOLEK_LO_TAKIN. A null table sets VEC_5_91_NOT_OPEN, and
 * exceptions are caught into status and sException.
 */
using ModelData;
using System;

namespace DAL
{
	public class Vector_5_91Ex : clsVecCommon
	{
		private Model.VectorInfo_5_91 _info;

		public  Vector_5_91Ex(string filePath)
		{
			BLL.Vector_5_91 bll = new BLL.Vector_5_91();
			string message;
			this._info = bll.GetVector_5_91(out message, filePath);
			if (!message.Trim().Equals(""))
			{
				base.sException = message;
			}
		}

		public  Vector_5_91Ex(Model.VectorInfo_5_91 info_5_91)
		{
			if (info_5_91 == null)
			{
				base.sException = "VectorInfo_5_91 object is null";
				return;
			}
			this._info = info_5_91;
		}

		public Model.VectorInfo_5_91 info
		{
			get
			{
				return this._info;
			}
			set
			{
				this._info = value;
			}
		}

		public void isExist(int solekCode)
		{
			try
			{
				// Reset first so an early return or a miss never leaves the index from an earlier
				// lookup.
				base.iEntry = -1;
				if (this._info == null)
				{
					base.status = ErrorGlobal.VEC_5_91_NOT_OPEN;
					return;
				}
				int entry = 0;
				while (entry < this._info.no_entries)
				{
					if (!this._info.repeat[entry].solek.Equals(solekCode))
					{
						entry++;
					}
					else
					{
						base.iEntry = entry;
						break;
					}
				}
				if (this.iEntry == -1)
				{
					base.status = ErrorGlobal.KOD_SOLEK_LO_TAKIN;
				}
			}
			catch (Exception ex)
			{
				base.status = ErrorGlobal.GENERAL_EXCEPTION;
				base.sException = ex.Message;
			}
		}
	}
}
