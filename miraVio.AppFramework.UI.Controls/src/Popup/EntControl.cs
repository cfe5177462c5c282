using System;
using System.Collections.Generic;
using enumDef = miraVio.AppFramework.UI.Variables.enumDef;

namespace miraVio.AppFramework.UI.Controls.Popup
{
	/// <summary>
	/// 프로그램의 컨트롤을 정의합니다.
	/// </summary>
	public class EntControl
	{
        /// <summary>
        /// 자신의 Control ID
        /// </summary>
        public string ControlID;
        /// <summary>자신이 있는 Page의 ID</summary>
        public string PageID;

        /// <summary>
        /// 입력 파라메터
        /// </summary>
        private EntControlParameterCollection _entControlParameters;

        /// <summary>
        /// 팝업 이름 ID
        /// </summary>
        public string PopupNameID;

        /// <summary>
        /// 자신의 Program 
        /// </summary>
        public EntProgram EntProgram;

        /// <summary>
        /// 반환 파라메터
        /// </summary>
        private EntControlReturnParameterCollection _entControlReturnParameters;

        /// <summary>
        /// 입력 파라메터
        /// </summary>
        public EntControlParameterCollection EntControlParameters
        {
            // Created on first read, with this control as owner, so the property never returns
            // null.
            get
            {
                if (this._entControlParameters == null)
                {
                    this._entControlParameters = new EntControlParameterCollection(this);
                }
                return this._entControlParameters;
            }
        }

        /// <summary>
        /// 반환 파라메터
        /// </summary>
        public EntControlReturnParameterCollection EntControlReturnParameters
        {
            get
            {
                if (this._entControlReturnParameters == null)
                {
                    this._entControlReturnParameters = new EntControlReturnParameterCollection(this);
                }
                return this._entControlReturnParameters;
            }
        }
	}

	/// <summary>
	/// 대상으로 하는 프로그램의 컨건트롱 Entity들의 집합 입니다.
	/// </summary>
	public class EntControlCollection : Dictionary<string, EntControl>  
	{
		/// <summary>
		/// miraVio.AppFramework.UI.Popup.EntControlCollection에 대한 새 인스턴스를 초기화합니다.
		/// </summary>
		/// <param name="entProgram"></param>
		public EntControlCollection(EntProgram entProgram)
		{
			_entProgram = entProgram;
		}

		/// <summary>
		/// EntControlCollection의 끝에 개체를 추가합니다.
		/// </summary>
		/// <param name="item">추가할 개체입니다.</param>
		public void Add(EntControl item)
		{
			// The owner is set before the key is added, so a failed add still leaves the item
			// pointing at this program.
			item.EntProgram = _entProgram;
			// This resolves to Dictionary.Add(key, value): a duplicate ControlID throws
			// ArgumentException, and a null ControlID throws ArgumentNullException.
			this.Add(item.ControlID, item);
		}
		/// <summary>
		/// Items added through the dictionary's own Add(key, value) or an indexer skip the Add
		/// above, so their EntProgram is not set here.
		/// </summary>
		private EntProgram _entProgram;
	}

	/// <summary>
	/// 프로그램을 정의합니다.
	/// </summary>
	public class EntProgram
	{
        /// <summary>프로그램ID 의 대문자 값</summary>
		public string ProgramID;
		/// <summary>
		/// Created on first read of EntControls, so every control added through it gets this
		/// program as owner.
		/// </summary>
		private EntControlCollection _entControls;

        /// <summary>
        /// 프로그램의 폼을 정의합니다.
        /// </summary>
        public EntControlCollection EntControls
        {
            get
            {
                if (this._entControls == null)
                {
                    this._entControls = new EntControlCollection(this);
                }
                return this._entControls;
            }
        }
	}

	/// <summary>
	/// 프로그램 Entity들의 집합 입니다.
	/// </summary>
	public class EntProgramCollection : Dictionary<string, EntProgram>  
	{
        /// <summary>
        /// 프로그램의 Entity 집합을 초기화합니다.
        /// </summary>
        public EntProgramCollection()
        {
            
        }
	}

	/// <summary>
	/// 프로그램의 입력 파라메터를 정의합니다.
	/// </summary>
	public class EntControlParameter
	{
        /// <summary>
        /// 순서
        /// </summary>
		public int SeqNo;

        /// <summary>
        /// 해당 ParameterType이 설정된 TextBox와 연관되어 있는 Index 값.
        /// </summary>
        public int DestinationPartSeqNo;

        /// <summary>
        /// 해당 파라메터를 넘겨주는 Control(TextBox, DataCombo, Grid 등)
        /// </summary>
        public string DestinationControlID;

        /// <summary>
        /// 대상 Control 파라메터 Type.
        /// </summary>
        public enumDef.JumpParmType DestinationParameterType;

        /// <summary>
        /// CI Control에서 설정된 파라메터 Type.
        /// </summary>
        public enumDef.JumpParmType ProgramParameterType;

        /// <summary>
        /// CI Control의 ID.
        /// </summary>
        public string ProgramControlID;

        /// <summary>
        /// Set only through the collection's Add in this assembly; parameters built elsewhere keep
        /// null until added.
        /// </summary>
        private EntControl _entControl;

        /// <summary>
        /// 이 파라메터를 가진 컨트롤.
        /// </summary>
        public EntControl EntControl
        {
            get
            {
                return this._entControl;
            }
            internal set
            {
                this._entControl = value;
            }
        }
	}

	/// <summary>
	/// 프로그램 입력 파라메터 Entity들의 집합 입니다.
	/// </summary>
	public class EntControlParameterCollection : List<EntControlParameter>  
	{
		/// <summary>
		/// 파라메터 Entity 집합을 초기화합니다.
		/// </summary>
		/// <param name="entControl">프로그램 Entity </param>
		public EntControlParameterCollection(EntControl entControl)
		{
			_entControl = entControl;
		}

		/// <summary>
		/// 파라메터 Entity을 추가 합니다.
		/// </summary>
		/// <param name="item">추가할 개체입니다.</param>
		public void Add(EntControlParameter item)
		{
			// This Add hides List.Add, so it runs only when called through this collection type.
			// Add, Insert or AddRange reached through a List<T> reference leave EntControl unset.
			item.EntControl = _entControl;
			base.Add(item);
		}

        /// <summary>
        /// 갯체의 Sequenc No에 해당하는 Entity를 검색합니다.
        /// </summary>
        /// <param name="seqNo">검색할 Sequence No</param>
        /// <returns></returns>
        public EntControlParameter FindBySeqNo(int seqNo)
        {
            // Returns the first match in insertion order, or null when no item has this SeqNo;
            // duplicate SeqNo values are not rejected.
            return this.Find(delegate(EntControlParameter item) { return item.SeqNo == seqNo; });
        }

		private EntControl _entControl;
	}

	/// <summary>
	/// 프로그램의 반환 파라메터를 정의합니다.
	/// </summary>
	public class EntControlReturnParameter
	{
        /// <summary>
        /// 순서
        /// </summary>
		public int SeqNo;

        /// <summary>
        /// 상황판 팝업으로 호출될 Control과 연결된 Program의 Control들 중 Index와 연관된 Part의 Index값.
        /// </summary>
		public int PopupPartSeqNo;


        /// <summary>
        /// 상황판 팝업으로 호출될 Control과 연결된 Control
        /// </summary>
        public string PopupControlID;

        /// <summary>
        /// 상황판 팝업으로 호출될 Control과 연결된 Program의 Control
        /// </summary>
        public string ProgramControlID;

        /// <summary>
        /// Assigned only by EntControlReturnParameterCollection.Add; it stays null for items
        /// inserted by other means.
        /// </summary>
        private EntControl _entControl;
        /// <summary>
        /// 이 파라메터를 가진 컨트롤.
        /// </summary>
        public EntControl EntControl
        {
            get
            {
                return this._entControl;
            }
            internal set
            {
                this._entControl = value;
            }
        }
	}

	/// <summary>
	/// 프로그램 반환 파라메터 Entity들의 집합 입니다.
	/// </summary>
	public class EntControlReturnParameterCollection : List<EntControlReturnParameter>  
	{
		/// <summary>
		/// 파라메터 Entity 집합을 초기화합니다.
		/// </summary>
		/// <param name="entControl">프로그램 Entity </param>
		public EntControlReturnParameterCollection(EntControl entControl)
		{
			_entControl = entControl;
		}

		/// <summary>
		/// 파라메터 Entity을 추가 합니다.
		/// </summary>
		/// <param name="item">추가할 개체입니다.</param>
		public void Add(EntControlReturnParameter item)
		{
			// The same rule as the input parameters applies here: only this Add sets the
			// back-reference, and calls through a List<T> reference bypass it.
			item.EntControl = _entControl;
			base.Add(item);
		}


        /// <summary>
        /// 갯체의 Sequenc No에 해당하는 Entity를 검색합니다.
        /// </summary>
        /// <param name="seqNo">검색할 Sequence No</param>
        /// <returns>찾은 프로그램의 파라메터 Entity</returns>
        public EntControlReturnParameter FindBySeqNo(int seqNo)
        {
            // Returns null when nothing matches; with duplicate SeqNo values, the earliest added
            // item wins.
            return this.Find(delegate(EntControlReturnParameter item) { return item.SeqNo == seqNo; });
        }

		private EntControl _entControl;
	}
}
