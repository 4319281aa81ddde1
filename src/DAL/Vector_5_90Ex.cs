/*
 * Checks card numbers against a VectorInfo_5_90 table, which is loaded through BLL from a file
 * path or passed in ready-made. isExist picks the first entry whose inclusive six-digit prefix
 * range and exact length fit the number, storing its index in iEntry and filling cardNameCode and
 * cardType. Failures go to base status and sException instead of being thrown, and a null table is
 * reported as VEC_5_90_NOT_OPEN.
 */
using ModelData;
using System;

namespace DAL
{
	public class Vector_5_90Ex : clsVecCommon
	{
		private Model.VectorInfo_5_90 _info;

		public  Vector_5_90Ex(string filePath)
		{
			BLL.Vector_5_90 bll = new BLL.Vector_5_90();
			string message;
			this._info = bll.GetVector_5_90(out message, filePath);
			// The table is stored whatever the loader returns, and only a non-blank message is
			// kept as the error text.
			if (!message.Trim().Equals(""))
			{
				base.sException = message;
			}
		}

		public  Vector_5_90Ex(Model.VectorInfo_5_90 info_5_90)
		{
			if (info_5_90 == null)
			{
				base.sException = "VectorInfo_5_90 object is null";
				return;
			}
			this._info = info_5_90;
		}

		public Model.VectorInfo_5_90 info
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

		public void isExist(string sCardNumber, ref int cardNameCode, ref int cardType)
		{
			try
			{
				// A number shorter than six characters, or a prefix that is not numeric, throws
				// here and ends up as GENERAL_EXCEPTION.
				string cardPrefix = sCardNumber.Substring(0, 6);
				cardNameCode = -1;
				cardType = -1;
				base.iEntry = -1;
				if (this._info == null)
				{
					base.status = ErrorGlobal.VEC_5_90_NOT_OPEN;
					return;
				}
				int entry = 0;
				while (entry < this._info.no_entries)
				{
					// An entry fits when the prefix lies in the inclusive from–to range and the
					// length equals digits_number, e.g. prefix 458012 fits 458000–458999 for a
					// 16-digit number.
					if (Convert.ToInt64(cardPrefix) < Convert.ToInt64(this._info.repetitions[entry].card_prefix_from) || Convert.ToInt64(cardPrefix) > Convert.ToInt64(this._info.repetitions[entry].card_prefix_to) || sCardNumber.Length != this._info.repetitions[entry].digits_number)
					{
						entry++;
					}
					else
					{
						base.iEntry = entry;
						// The brand is the name code only when manpik is 0, and method 1 may
						// replace it.
						if (this._info.repetitions[entry].manpik.Equals(0))
						{
							cardNameCode = this._info.repetitions[entry].brand;
						}
						switch (this._info.repetitions[entry].card_type_method)
						{
						case 1:
							cardType = this._info.repetitions[entry].methodFields1.card_type;
							if (this._info.repetitions[entry].manpik.Equals(0))
							{
								return;
							}
							cardNameCode = this._info.repetitions[entry].methodFields1.name_entry;
							return;
						case 2:
						{
							int from_pos = this._info.repetitions[entry].methodFields2.from_pos;
							int to_pos = this._info.repetitions[entry].methodFields2.to_pos;
							// The 1-based positions are inclusive and need from_pos < to_pos, e.g.
							// from 7 to 8 on 4580123456789012 gives Substring(6,2) = 34.
							if (sCardNumber.Length >= from_pos && sCardNumber.Length >= to_pos && from_pos != 0 && from_pos < to_pos)
							{
								cardType = Convert.ToInt32(sCardNumber.Substring(from_pos - 1, to_pos - from_pos + 1));
								return;
							}
							// A bad position range is an error only when manpik is nonzero.
							if (this._info.repetitions[entry].manpik.Equals(0))
							{
								return;
							}
							base.status = ErrorGlobal.VEC_5_90_ERROR_TYPE_METHOD_FROM_TO;
							return;
						}
						default:
							base.status = ErrorGlobal.VEC_5_90_ERROR_TYPE_METHOD_FROM_TO;
							return;
						}
					}
				}
				// Still -1 here only when the loop finished without any entry fitting.
				if (this.iEntry == -1)
				{
					base.status = ErrorGlobal.KOD_ZIHUY_LO_TAKIN;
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
