/*
 * Result of MFDataTransfer.GetRelationInfo. It holds the MFHasMany attribute and property name
 * found on the master type, and the MFBelongsTo attribute and property name found on that
 * attribute's DetailType for the same relation name.
 */
namespace CALRIRO.Data.ORMapping
{
    public class MFDataRelationAttInfo
    {
        private MFHasManyAttribute _Master;
        public MFHasManyAttribute Master
        {
            get { return _Master; }
            set { _Master = value; }
        }
        private string _MasterPropertyName;
        public string MasterPropertyName
        {
            get { return _MasterPropertyName; }
            set { _MasterPropertyName = value; }
        }

        private MFBelongsToAttribute _Detail;
        public MFBelongsToAttribute Detail
        {
            get { return _Detail; }
            set { _Detail = value; }
        }
        private string _DetailPropertyName;
        public string DetailPropertyName
        {
            get { return _DetailPropertyName; }
            set { _DetailPropertyName = value; }
        }

        private bool _IsSuccess;
        public bool IsSuccess
        {
            get { return _IsSuccess; }
            set { _IsSuccess = value; }
        }

        private bool _Message;
        public bool Message
        {
            get { return _Message; }
            set { _Message = value; }
        }

        /// <summary>
        /// IsSuccess starts false and is set true only once both sides are found. GetRelationInfo
        /// throws instead of returning a half-filled object.
        /// </summary>
        public MFDataRelationAttInfo()
        {
            IsSuccess = false;
        }
    }
}
