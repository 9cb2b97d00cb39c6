/*
 * Declares two value-type records of plain public fields with no methods, so copies are
 * independent and nothing checks or limits the stored values.
 */
using System;
using System.Windows.Forms;

namespace DrareNix {
    internal struct DO_ENABLE {
        public int m_iRef;
        public int m_iStatus;
        public int m_iQty;
    }

    // Structure of lists
    internal struct DO_LISTS {
        public int m_iID;
        public int m_iVisable;
        /// <summary>
        /// In a default-initialized instance these string fields are null, while the numeric and
        /// boolean fields start at zero and false.
        /// </summary>
        public string m_strName;
        public string m_strListGroupName;
        public string m_strListGroupName_Name;
        public Boolean m_bSite;
        public Boolean m_bDefault;
        public Boolean m_bReplace;
        public Boolean m_bRefresh;
    }
}
