/*
 * Carries a bundle of settings as plain integers plus one SpType, for other code to fill and read.
 * Nothing here validates or links the values; each property simply stores and returns its field.
 * The constructor makes an untouched object distinguishable from one that has been filled.
 */
using Model;
using ModelData;

namespace DAL
{
    public class clsManpikD
    {
        private int _cardType;
        private int _dcode;
        private SpType _spType;
        /// <summary>
        /// If this value is passed to Ceiling_4_1Ex or Ceiling_4_3Ex, it must be 1 to 40 or 1 to 10
        /// respectively. The default -1 falls outside both ranges and would produce InternalErr191
        /// there.
        /// </summary>
        private int _floorNo;
        private int _mForeignCurr;
        private int _mPhoneAuth;//-1/אין הרשאת טלפון  ,1/ יש הרשאת טלפון
        private int _mCreditAuth;//-1/אין הרשאת קרדיט ,1/ יש הרשאת קרדיט
        private int _mImmAuth;//-1/אין הרשאת חיוב מידי,1/ יש הרשאת חיוב מידי
        private int _mSug2Auth;//-1/אין הרשאת חיוב מועדף,1/ יש הרשאת חיוב מועדף
        private int _mDeferredAuth;//-1/אין הרשאת חיוב דחוי,1/ יש הרשאת חיוב דחוי
        private int _mTopUpAuth;//-1/אין הרשאת חיוב טופ-אפ,1/יש הרשאת חיוב טופ-אפ
        /// <summary>
        /// The default -1 is neither of the two cases the field comment names, so readers must
        /// treat it as not yet set.
        /// </summary>
        private int _mTopUpUnits;//0/טופ אפ יומי,>0/סכום הטופ אפ
        private int _mStndOrdrAuth;//-1/אין הרשאת חיוב סטנדר,1/ יש הרשאת חיוב סטנדר
        private int _mNoPauseOverFloor;//ללא השהייה
        private int _checkScode;//-1/לא בדוק עולה מעל המוגדר
        private int _mIpayAuth;//-1/אין הרשאה ל-IPAY,1/ יש הרשאת IPAY
        private int _mRagilAuth;
        private int _mPaymentAuth;
        /// <summary>
        /// Likewise, -1 is outside the two counts the field comment allows and marks an unset
        /// value.
        /// </summary>
        private int _mNumPayment;//1 או 3

        /// <summary>
        /// Every integer starts at -1 and spType at noPinpadType. For the flags whose comments give
        /// -1 as the absent case, this means a fresh object grants none of those permissions until
        /// a caller sets them to 1.
        /// </summary>
        public clsManpikD()
        {
            _cardType = -1;
            _dcode = -1;
            _spType = SpType.noPinpadType;
            _floorNo = -1;
            _mForeignCurr = -1;
            _mPhoneAuth = -1;
            _mCreditAuth = -1;
            _mImmAuth = -1;
            _mSug2Auth = -1;
            _mDeferredAuth = -1;
            _mTopUpAuth = -1;
            _mTopUpUnits = -1;
            _mStndOrdrAuth = -1;
            _mNoPauseOverFloor = -1;
            _checkScode = -1;
            _mIpayAuth = -1;
            _mRagilAuth = -1;
            _mPaymentAuth = -1;
            _mNumPayment = -1;
        }
        public int mPaymentAuth
        {
            set { _mPaymentAuth = value; }
            get { return _mPaymentAuth; }
        }
        public int mIpayAuth
        {
            set { _mIpayAuth = value; }
            get { return _mIpayAuth; }
        }
        public int checkScode
        {
            set { _checkScode = value; }
            get { return _checkScode; }
        }
        public int mNoPauseOverFloor
        {
            set { _mNoPauseOverFloor = value; }
            get { return _mNoPauseOverFloor; }
        }
        public int mStndOrdrAuth
        {
            set { _mStndOrdrAuth = value; }
            get { return _mStndOrdrAuth; }
        }
        public int mTopUpUnits
        {
            set { _mTopUpUnits = value; }
            get { return _mTopUpUnits; }
        }
        public int mTopUpAuth
        {
            set { _mTopUpAuth = value; }
            get { return _mTopUpAuth; }
        }
        public int mDeferredAuth
        {
            set { _mDeferredAuth = value; }
            get { return _mDeferredAuth; }
        }
        public int mSug2Auth
        {
            set { _mSug2Auth = value; }
            get { return _mSug2Auth; }
        }
        public int mImmAuth
        {
            set { _mImmAuth = value; }
            get { return _mImmAuth; }
        }
        public int mCreditAuth
        {
            set { _mCreditAuth = value; }
            get { return _mCreditAuth; }
        }
        public int mPhoneAuth
        {
            set { _mPhoneAuth = value; }
            get { return _mPhoneAuth; }
        }
        public int mNumPayment
        {
            set { _mNumPayment = value; }
            get { return _mNumPayment; }
        }
        public int mForeignCurr
        {
            set { _mForeignCurr = value; }
            get { return _mForeignCurr; }
        }
        public int floorNo
        {
            set { _floorNo = value; }
            get { return _floorNo; }
        }
        /// <summary>
        /// spType is the only member that is not an int, and its default is the noPinpadType enum
        /// member rather than -1.
        /// </summary>
        public SpType spType
        {
            set { _spType = value; }
            get { return _spType; }
        }
        public int dcode
        {
            set { _dcode = value; }
            get { return _dcode; }
        }
        /// <summary>
        /// The property name uses an underscore while its field is _cardType, so code that looks
        /// the property up by name must use card_type.
        /// </summary>
        public int card_type
        {
            set { _cardType = value; }
            get { return _cardType; }
        }
        public int mRagilAuth
        {
            set { _mRagilAuth = value; }
            get { return _mRagilAuth; }
        }

    }
}
