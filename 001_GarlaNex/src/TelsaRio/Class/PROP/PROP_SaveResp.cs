/*
 * Groups an int number, a status string, five boolean flags and a DataSet into one object, each
 * behind a plain get/set with no logic. The flags are independent, so IsSuccess is not computed
 * from the others.
 */
using System;
using System.Data;

namespace TelsaRio.Class.PROP
{
    public class PROP_SaveResp
    {
        private int cJM_PNRNO;
        /// <summary>
        /// Starts empty, not null.
        /// </summary>
        private String cStatus = "";
        private bool cRouteTimeStatus;
        private bool cCheckBAM_ArrangementID;
        private bool cCheckRT_TimeChange;
        private bool cIsSuccess;
        private bool cPrintStatus;
        /// <summary>
        /// PrintData starts as an empty DataSet, so reading it before assignment gives zero tables
        /// rather than null; the setter accepts null, after which readers get null.
        /// </summary>
        private DataSet cPrintData = new DataSet();
        
        public int JM_PNRNO
        {
            get { return cJM_PNRNO; }
            set { cJM_PNRNO = value; }
        }

        public String Status
        {
            get { return cStatus; }
            set { cStatus = value; }
        }

        public bool RouteTimeStatus
        {
            get { return cRouteTimeStatus; }
            set { cRouteTimeStatus = value; }
        }

        public bool CheckBAM_ArrangementID
        {
            get { return cCheckBAM_ArrangementID; }
            set { cCheckBAM_ArrangementID = value; }
        }

        public bool CheckRT_TimeChange
        {
            get { return cCheckRT_TimeChange; }
            set { cCheckRT_TimeChange = value; }
        }

        public bool IsSuccess
        {
            get { return cIsSuccess; }
            set { cIsSuccess = value; }
        }


        public bool PrintStatus
        {
            get { return cPrintStatus; }
            set { cPrintStatus = value; }
        }


        public DataSet PrintData
        {
            get { return cPrintData; }
            set { cPrintData = value; }
        }

    }
}
