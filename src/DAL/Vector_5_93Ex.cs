/*
 * Searches a VectorInfo_5_93 table, loaded from a file through BLL or supplied directly, for a
 * manpik code. isExist records the first matching index in iEntry, and otherwise leaves -1 and
 * sets KOD_MONAIT_LO_TAKIN. A missing table gives VEC_5_93_NOT_OPEN, and exceptions become
 * GENERAL_EXCEPTION plus their message.
 */
using ModelData;
using System;

namespace DAL
{
	public class Vector_5_93Ex : clsVecCommon
	{
		private Model.VectorInfo_5_93 _info;

		public  Vector_5_93Ex(string filePath)
		{
			BLL.Vector_5_93 bll = new BLL.Vector_5_93();
			string message;
			this._info = bll.GetVector_5_93(out message, filePath);
			if (!message.Trim().Equals(""))
			{
				base.sException = message;
			}
		}

		public  Vector_5_93Ex(Model.VectorInfo_5_93 info_5_93)
		{
			if (info_5_93 == null)
			{
				base.sException = "VectorInfo_5_93 object is null";
				return;
			}
			this._info = info_5_93;
		}

		public Model.VectorInfo_5_93 info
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

		public void isExist(int manpikCode)
		{
			try
			{
				base.iEntry = -1;
				if (this._info == null)
				{
					base.status = ErrorGlobal.VEC_5_93_NOT_OPEN;
					return;
				}
				int entry = 0;
				// An empty table, with no_entries at 0, skips the loop and is reported as not
				// found.
				while (entry < this._info.no_entries)
				{
					if (!this._info.repeat[entry].manpik.Equals(manpikCode))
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
					base.status = ErrorGlobal.KOD_MONAIT_LO_TAKIN;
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
