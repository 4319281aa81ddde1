/*
 * Looks up a brand code in a VectorInfo_5_92 table that is read through BLL from a file or handed
 * in as an object. The first entry whose brand equals the code sets iEntry, and a miss leaves -1
 * with KOD_BRAND_LO_TAKIN. A null table gives VEC_5_92_NOT_OPEN, and exceptions are stored rather
 * than thrown.
 */
using ModelData;
using System;

namespace DAL
{
	public class Vector_5_92Ex : clsVecCommon
	{
		private Model.VectorInfo_5_92 _info;

		public  Vector_5_92Ex(string filePath)
		{
			BLL.Vector_5_92 bll = new BLL.Vector_5_92();
			string message;
			this._info = bll.GetVector_5_92(out message, filePath);
			if (!message.Trim().Equals(""))
			{
				base.sException = message;
			}
		}

		public  Vector_5_92Ex(Model.VectorInfo_5_92 info_5_92)
		{
			if (info_5_92 == null)
			{
				base.sException = "VectorInfo_5_92 object is null";
				return;
			}
			this._info = info_5_92;
		}

		public Model.VectorInfo_5_92 info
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

		public void isExist(int brandCode)
		{
			try
			{
				base.iEntry = -1;
				if (this._info == null)
				{
					base.status = ErrorGlobal.VEC_5_92_NOT_OPEN;
					return;
				}
				int entry = 0;
				while (entry < this._info.no_entries)
				{
					// Duplicates are allowed, but the break means only the lowest index is ever
					// reported.
					if (!this._info.repeat[entry].brand.Equals(brandCode))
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
					base.status = ErrorGlobal.KOD_BRAND_LO_TAKIN;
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
