/*
 * Describes one jump from a base program, through one of its controls, to a destination program,
 * and carries it as event data. MenuKeyInfo stores the three IDs and a destination name for each
 * of five languages, either one shared name or five separate ones. Its DestProgramNm getter
 * compares the session language in CommonVariable.gLang with the language codes on every read, so
 * the name follows the language in effect at the time of reading. JumpToEventArgs builds a
 * MenuKeyInfo from a single name and exposes its fields read-only.
 */
namespace miraVio.AppFramework.UI.Controls.uniControls
{
    using System;
    using miraVio.AppFramework.UI.Variables;

    /// <summary>
    /// 이벤트 체이닝 정보 저장
    ///  기초품목등록-(등록)->구매요청등록,(전표작성)
    /// </summary>
    public class MenuKeyInfo
    {
        public readonly string BaseProgramID;
        public readonly string JumpControlID;
        public readonly string DestProgramID;

        // 언어별 DestProgram 이름
        public readonly string DestProgramNmEN;
        public readonly string DestProgramNmKO;
        public readonly string DestProgramNmCN;
        public readonly string DestProgramNmJP;
        public readonly string DestProgramNmVN;

        /// <summary>
        /// 언어설정에 따른 DestProgram Name
        /// </summary>
        private string _DestProgramNm;
        public string DestProgramNm
        {
            get
            {
                // The getter takes the name of the session language when gLang matches one of
                // these codes; for any other language it returns the last stored value.
                if (CommonVariable.gLang == enumDef.LangCode.CN.ToString())
                {
                    _DestProgramNm = DestProgramNmCN;
                }
                else if (CommonVariable.gLang == enumDef.LangCode.EN.ToString())
                {
                    _DestProgramNm = DestProgramNmEN;
                }
                else if (CommonVariable.gLang == enumDef.LangCode.KO.ToString())
                {
                    _DestProgramNm = DestProgramNmKO;
                }
                else if (CommonVariable.gLang == enumDef.LangCode.JP.ToString())
                {
                    _DestProgramNm = DestProgramNmJP;
                }
                else if (CommonVariable.gLang == enumDef.LangCode.VN.ToString())
                {
                    _DestProgramNm = DestProgramNmVN;
                }

                return _DestProgramNm;
            }
        }

        public MenuKeyInfo(string baseProgramID, string jumpControlID, string destProgramID, string destProgramNm)
        {
            BaseProgramID = baseProgramID;
            JumpControlID = jumpControlID;
            DestProgramID = destProgramID;
            // With this constructor the one name stands for every language.
            this._DestProgramNm = destProgramNm;
            // The chained assignment runs right to left and gives every language field the same
            // value, so a null name leaves all five null.
            DestProgramNmEN = DestProgramNmKO = DestProgramNmCN = DestProgramNmJP = DestProgramNmVN = destProgramNm;
        }


        /// <summary>
        /// 언어별 폼 타이틀 지원.
        /// </summary>
        public MenuKeyInfo(string baseProgramID, string jumpControlID, string destProgramID, string destProgramNmEN, string destProgramNmKO, string destProgramNmCN, string destProgramNmJP, string destProgramNmVN)
        {
            // This constructor leaves _DestProgramNm unset, so while gLang matches none of the
            // five codes and no earlier read matched one, DestProgramNm returns null.
            BaseProgramID = baseProgramID;
            JumpControlID = jumpControlID;
            DestProgramID = destProgramID;
            this.DestProgramNmEN = destProgramNmEN;
            this.DestProgramNmKO = destProgramNmKO;
            this.DestProgramNmCN = destProgramNmCN;
            this.DestProgramNmJP = destProgramNmJP;
            this.DestProgramNmVN = destProgramNmVN;
        }

        public override string ToString()
        {
            // For the IDs "P100", "btnSave" and "P200" this yields "P100:btnSave:P200".
            return BaseProgramID + ":" + JumpControlID + ":" + DestProgramID;
        }
    }

    public class JumpToEventArgs : EventArgs
    {
        /// <summary>
        /// Set once in the constructor and never replaced; the properties below read through it, so
        /// DestProgramNm reflects gLang at the time a handler reads it, not when the event args
        /// were created.
        /// </summary>
        private readonly MenuKeyInfo _menuKeyInfo;

        /// <summary>
        /// These properties only forward to the wrapped MenuKeyInfo; the event args keep no values
        /// of their own.
        /// </summary>
        public string BaseProgramID
        {
            get { return _menuKeyInfo.BaseProgramID; }
        }

        public string JumpControlID
        {
            get { return _menuKeyInfo.JumpControlID; }
        }

        public string DestProgramID
        {
            get { return _menuKeyInfo.DestProgramID; }
        }

        public string DestProgramNm
        {
            get { return _menuKeyInfo.DestProgramNm; }
        }

        public JumpToEventArgs(string baseProgramID, string jumpControlID, string destProgramID, string destProgramNm)
        {
            // Uses the single-name constructor: the name stands for every language.
            _menuKeyInfo = new MenuKeyInfo(baseProgramID, jumpControlID, destProgramID, destProgramNm);
        }
    }
}
