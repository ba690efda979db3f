/*
 * Loads a booked ticket, given as a data table keyed by its PNR, into the booking form for
 * modification. DoBooking copies the first row into BookingRequest and switches the screen into
 * modify mode. It then rebuilds the from-city, to-city, route-time, seat-arrangement and
 * pick-up/drop lists in that order, because each list is filtered by the selection made before it.
 * Next it creates one row of passenger controls per passenger and fills them from one table row
 * per passenger. The helpers raise loadinginprocess around list binding, and Agentreset clears the
 * loaded booking when the route time cannot be matched.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace GarlaNex
{
    public partial class DorveLin : Form
    {
        #region Fields
        /// <summary>
        /// Booking being modified; DoBooking fills it from the first table row, and Agentreset
        /// replaces it with an empty instance.
        /// </summary>
        TelsaRio.Class.PROP.PROP_ModifyData BookingRequest = new TelsaRio.Class.PROP.PROP_ModifyData();
        /// <summary>
        /// Set to true only after DoBooking has loaded a booking completely; Agentreset sets it
        /// back to false.
        /// </summary>
        bool IsLoad;
        /// <summary>
        /// Cleared by DoBooking when a load stops early or fails.
        /// </summary>
        bool IsPnrLoading;
        bool IsSeatLoading;
        TelsaRio.Class.PROP.prop_DIProof contr = new TelsaRio.Class.PROP.prop_DIProof();
        /// <summary>
        /// Route times for the current city pair, refilled by FillBookingRouteTime on every load.
        /// </summary>
        DataTable dtBookingRouteTime = new DataTable();
        /// <summary>
        /// Rows of the route data set's table 1 whose FromCity_ID matches the booking's from-city;
        /// bound to the to-city list.
        /// </summary>
        DataTable dtToCity = new DataTable();
        /// <summary>
        /// The passenger arrays below are allocated again on each DoBooking call and are sized from
        /// the passenger count.
        /// </summary>
        string[] idproof_id_s;
        string[] idproof_ids;
        string[] idproof_name;
        string[] idproof_names;
        string[] idproof_num;
        string[] idproofids_new;
        // DoBooking's Modify is the save's TranType (Update).
        AppShared.TransactionType intTransactionType { get { return TranType; } set { TranType = value; } }
        /// <summary>
        /// Raised while a helper binds a list or sets a selection in code, and lowered straight
        /// after.
        /// </summary>
        bool loadinginprocess;
        /// <summary>
        /// Text of the fare that seatcalculation returns for the loaded seat quantities and rates.
        /// </summary>
        string totalamount;
        /// <summary>
        /// Rights for the booking's company, replaced at the start of each load.
        /// </summary>
        AppShared.AgentRights ucSettings = new AppShared.AgentRights();
        #endregion

        /// <summary>
        /// Expects the first row to hold the booking header and one row per passenger (rows 0 to
        /// JM_TotalPassengers - 1); an empty table only shows a message.
        /// </summary>
        private void DoBooking(DataTable dt)
        {
            try
            {
                if (dt.Rows.Count > 0)
                {
                    // Set before anything else, because GenerateIdProofControls and the passenger
                    // loop both branch on its OS_AllowToFetchAllPaxDetail.
                    ucSettings = AppShared.SetUserRights(AppShared.ConvertToInt32(dt.Rows[0]["CM_CompanyID"]));
                    // Header values are read from row 0 only; values that differ per passenger are
                    // read from row i further down.
                    BookingRequest.BTM_BookingTypeID = AppShared.ConvertToInt32(dt.Rows[0]["BTM_BookingTypeID"]);
                    BookingRequest.CM_CompanyID = AppShared.ConvertToInt32(dt.Rows[0]["CM_CompanyID"]);
                    BookingRequest.PM_PickupID = AppShared.ConvertToInt32(dt.Rows[0]["PM_PickupID"]);
                    BookingRequest.DM_DropID = AppShared.ConvertToInt32(dt.Rows[0]["DM_DropID"]);
                    BookingRequest.JM_PayableAmount = AppShared.ConvertToDouble(dt.Rows[0]["JM_PayableAmount"]);
                    BookingRequest.JM_ServiceTax = AppShared.ConvertToDouble(dt.Rows[0]["JM_ServiceTax"]);
                    BookingRequest.JM_ServiceTaxOrg = AppShared.ConvertToDouble(dt.Rows[0]["JM_ServiceTaxOrg"]);
                    BookingRequest.JM_RoundUp = AppShared.ConvertToDouble(dt.Rows[0]["JM_RoundUp"]);
                    BookingRequest.JM_IsTaxInclude = AppShared.ConvertToBoolean(dt.Rows[0]["JM_IsTaxInclude"]);
                    BookingRequest.JM_PNRNO = AppShared.ConvertToInt32(dt.Rows[0]["JM_PNRNO"]);
                    BookingRequest.JM_JourneyStartDate = Convert.ToDateTime(dt.Rows[0]["JM_JourneyStartDate"]);
                    BookingRequest.JM_JourneyCityTime = AppShared.SafeString(dt.Rows[0]["JM_JourneyCityTime"]);
                    BookingRequest.JM_JourneyStartTime = AppShared.SafeString(dt.Rows[0]["JM_JourneyStartTime"]);
                    BookingRequest.RTM_FromCityID = AppShared.ConvertToInt32(dt.Rows[0]["RTM_FromCityID"]);
                    BookingRequest.RTM_ToCityID = AppShared.ConvertToInt32(dt.Rows[0]["RTM_ToCityID"]);
                    BookingRequest.RM_RouteID = AppShared.ConvertToInt32(dt.Rows[0]["RM_RouteID"]);
                    BookingRequest.RT_RouteTimeID = AppShared.ConvertToInt32(dt.Rows[0]["RT_RouteTimeID"]);
                    // Joins the two ids as digits rather than adding them: route 12 and route time
                    // 5 give the text "125", which becomes 125.
                    BookingRequest.RouteIDTimeID = AppShared.ConvertToInt32(BookingRequest.RM_RouteID.ToString() + BookingRequest.RT_RouteTimeID.ToString());
                    BookingRequest.JM_PassengerName = AppShared.SafeString(dt.Rows[0]["JM_PassengerName"]);
                    BookingRequest.JM_Phone1 = AppShared.SafeString(dt.Rows[0]["JM_Phone1"]);
                    BookingRequest.JM_Phone2 = AppShared.SafeString(dt.Rows[0]["JM_Phone2"]);
                    BookingRequest.JM_Remarks = AppShared.SafeString(dt.Rows[0]["JM_Remarks"]);
                    BookingRequest.MainArragementID = AppShared.ConvertToInt32(dt.Rows[0]["MainArragementID"]);
                    BookingRequest.BM_BranchID = AppShared.ConvertToInt32(dt.Rows[0]["BM_BranchID"]);
                    BookingRequest.UM_UserID = AppShared.ConvertToInt32(dt.Rows[0]["UM_UserID"]);
                    BookingRequest.ABI_AgentCityID = AppShared.ConvertToInt32(dt.Rows[0]["ABI_AgentCityID"]);
                    BookingRequest.ABI_AgentTicketNo = AppShared.SafeString(dt.Rows[0]["ABI_AgentTicketNo"]);
                    BookingRequest.ABI_NetRate = AppShared.ConvertToInt32(dt.Rows[0]["ABI_NetRate"]);
                    BookingRequest.AM_AgentID = AppShared.ConvertToInt32(dt.Rows[0]["AM_AgentID"]);
                    BookingRequest.CAM_IsOnline = AppShared.ConvertToInt32(dt.Rows[0]["CAM_IsOnline"]);

                    BookingRequest.CAM_CompanyAgentID = AppShared.ConvertToInt32(dt.Rows[0]["CAM_CompanyAgentID"]);

                    BookingRequest.JM_EmailID = AppShared.SafeString(dt.Rows[0]["JM_EmailID"]);
                    BookingRequest.JM_Phone1 = AppShared.SafeString(dt.Rows[0]["JM_Phone1"]);
                    BookingRequest.JM_Phone2 = AppShared.SafeString(dt.Rows[0]["JM_Phone2"]);
                    //For Pnrno

                    BookingRequest.JM_PNRNO = AppShared.ConvertToInt32(dt.Rows[0]["JM_PNRNO"]);
                    //End


                    BookingRequest.JM_TotalPassengers = AppShared.ConvertToInt32(dt.Rows[0]["JM_TotalPassengers"]);
                    BookingRequest.RM_ACSeatQuantity = AppShared.ConvertToInt32(dt.Rows[0]["RM_ACSeatQuantity"]);
                    BookingRequest.RM_ACSeatRate = AppShared.ConvertToDouble(dt.Rows[0]["RM_ACSeatRate"]);
                    BookingRequest.RM_ACSleeperQuantity = AppShared.ConvertToInt32(dt.Rows[0]["RM_ACSleeperQuantity"]);
                    BookingRequest.RM_ACSleeperRate = AppShared.ConvertToDouble(dt.Rows[0]["RM_ACSleeperRate"]);
                    BookingRequest.RM_ACSlumberQuantity = AppShared.ConvertToInt32(dt.Rows[0]["RM_ACSlumberQuantity"]);
                    BookingRequest.RM_ACSlumberRate = AppShared.ConvertToDouble(dt.Rows[0]["RM_ACSlumberRate"]);
                    BookingRequest.RM_NonACSeatQuantity = AppShared.ConvertToInt32(dt.Rows[0]["RM_NonACSeatQuantity"]);
                    BookingRequest.RM_NonACSeatRate = AppShared.ConvertToDouble(dt.Rows[0]["RM_NonACSeatRate"]);
                    BookingRequest.RM_NonACSleeperQuantity = AppShared.ConvertToInt32(dt.Rows[0]["RM_NonACSleeperQuantity"]);
                    BookingRequest.RM_NonACSleeperRate = AppShared.ConvertToDouble(dt.Rows[0]["RM_NonACSleeperRate"]);
                    BookingRequest.RM_NonACSlumberQuantity = AppShared.ConvertToInt32(dt.Rows[0]["RM_NonACSlumberQuantity"]);
                    BookingRequest.RM_NonACSlumberRate = AppShared.ConvertToDouble(dt.Rows[0]["RM_NonACSlumberRate"]);
                    BookingRequest.JM_BookedBy_CM_CompanyID = AppShared.ConvertToInt32(dt.Rows[0]["JM_BookedBy_CM_CompanyID"]);
                    BookingRequest.GST_RegName = AppShared.SafeString(dt.Rows[0]["GST_RegName"]);
                    BookingRequest.GST_RegNo = AppShared.SafeString(dt.Rows[0]["GST_RegNo"]);
                    BookingRequest.GST_StateID = AppShared.ConvertToInt32(dt.Rows[0]["GST_StateID"]);
                    // Goes through the property into TranType, so the save that follows runs as an
                    // update of this PNR.
                    intTransactionType = AppShared.TransactionType.Modify;




                    // Puts the screen into edit look: PNR box locked and shown green, table and
                    // category lists disabled.
                    btn_idproof.Visible = true;


                    cmb_btype.SelectedValue = BookingRequest.BTM_BookingTypeID;
                    lbl_pnr.Text = "PNR No. :";
                    picBx_bookingmode.Image = Properties.Resources.EditTicket;
                    cmb_table.Enabled = false;
                    cmb_cat.Enabled = false;
                    lbl_pnrno.ForeColor = Color.Red;
                    lbl_tiket.ForeColor = Color.Red;
                    txt_ptnr.ReadOnly = true;
                    txt_ptnr.BackColor = Color.Green;
                    txt_ptnr.ForeColor = Color.White;

                    txt_ptnr.Text = BookingRequest.JM_PNRNO.ToString();
                    SetJourneyDate(BookingRequest.JM_JourneyStartDate);
                    // From-city list first, since the to-city and route-time lists below are
                    // filtered by its value.
                    FillCity(dsRoutePickupDrop);
                    // The flag is raised around each selection made in code so that code reading
                    // loadinginprocess treats the change as part of loading.
                    loadinginprocess = true;
                    cmb_fcity.SelectedValue = BookingRequest.RTM_FromCityID;
                    loadinginprocess = false;
                    // The filter is applied to the shared data set's view, copied out, and then
                    // cleared so later users of table 1 see every row again.
                    dsRoutePickupDrop.Tables[1].DefaultView.RowFilter = "FromCity_ID=" + BookingRequest.RTM_FromCityID;
                    dtToCity = dsRoutePickupDrop.Tables[1].DefaultView.ToTable();
                    dsRoutePickupDrop.Tables[1].DefaultView.RowFilter = "";
                    FillTocity(dtToCity);
                    loadinginprocess = true;
                    cmb_tocity.SelectedValue = BookingRequest.RTM_ToCityID;
                    loadinginprocess = false;
                    FillBookingRouteTime(BookingRequest.RTM_FromCityID, BookingRequest.RTM_ToCityID);
                    // Works on a copy so that filtering does not narrow dtBookingRouteTime or the
                    // list bound to it.
                    DataTable dtrtc = dtBookingRouteTime.Copy();
                    string _dcm = "";
                    // Matches route, route time and the stored journey-city time text; for route
                    // 12 and route time 5 this gives "  RM_RouteID=12 AND RT_RouteTimeID=5 AND
                    // RTC_JourneyCityTime='...'" with the booking's time text between the quotes.
                    _dcm = "  RM_RouteID=" + BookingRequest.RM_RouteID + " AND RT_RouteTimeID=" + BookingRequest.RT_RouteTimeID + " AND  RTC_JourneyCityTime='" + BookingRequest.JM_JourneyCityTime + "'";
                    dtrtc.DefaultView.RowFilter = _dcm;
                    dtrtc = dtrtc.DefaultView.ToTable();
                    // A match means the booked service still runs on this route time; the later
                    // steps read dtrtc.Rows[0] and depend on this check.
                    if (dtrtc.Rows.Count > 0)
                    {
                        cmb_RouteTimeCount.SelectedValue = AppShared.ConvertToInt32(dtrtc.Rows[0]["RT_RouteTimeID"]);
                    }
                    else
                    {
                        // No matching route time: shows the message with the row's errorloc text,
                        // leaves modify mode, clears the loading flags and returns before any seat
                        // or passenger data is loaded, so IsLoad stays false.
                        ITSMessageBox.Show("Invalid Booking This Couch allocated Different Route Time!!\n" + AppShared.SafeString(dt.Rows[0]["errorloc"]), AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                        Agentreset();
                        IsPnrLoading = false;
                        IsSeatLoading = false;
                        cmb_tocity.Focus();
                        return;
                    }
                    // Hidden with tag "0" unless the company, route and route time return a rate;
                    // a rate of -1 keeps it hidden, while 0 or more shows it and stores the rate
                    // as text in the tag.
                    magicbox.Visible = false;
                    magicbox.Tag = "0";

                    //checking is magic box is available or not
                    double rate = ITSBGW.CheckIsMagicBoxAvailable(BookingRequest.CM_CompanyID, BookingRequest.RM_RouteID, BookingRequest.RT_RouteTimeID);
                    if (rate > -1)
                    {
                        magicbox.Visible = true;
                        magicbox.Tag = rate.ToString();
                    }



                    // Both helpers use the matched route-time row; the arrangement id and route
                    // ids come from BookingRequest.
                    FillArrangmantByBookingDate(dtrtc.Rows[0]);
                    FillPickUpDropPointByBookingDate(dtrtc.Rows[0]);
                    // Default for a loaded booking: the city pair, booking type and passenger
                    // count are locked; the booking-type checks below may unlock them.
                    cmb_fcity.Enabled = false;
                    cmb_tocity.Enabled = false;
                    cmb_btype.Enabled = false;
                    cmb_fcity.BackColor = Color.WhiteSmoke;
                    cmb_tocity.BackColor = Color.WhiteSmoke;
                    cmb_fcity.ForeColor = Color.Black;
                    cmb_tocity.ForeColor = Color.Black;
                    txt_total_pax.ReadOnly = true;
                    txt_total_pax.BackColor = Color.WhiteSmoke;
                    txt_total_pax.ForeColor = Color.Black;
                    btn_srvtax.Enabled = true;
                    chk_srvtax.Enabled = true;
                    chk_srvtax.Checked = false;
                    // Only booking type 5 reads this; for the other types it stays false.
                    bool canedit = false;
                    if (BookingRequest.BTM_BookingTypeID == 5)
                    {
                        // Reads table 38 of the cached agent rights when that many tables exist;
                        // otherwise an empty table leaves canedit false.
                        DataTable dtset = (ITSCache.ds_AgentUserRights.Tables.Count > 38 ? ITSCache.ds_AgentUserRights.Tables[38].Copy() : new DataTable());
                        if (dtset.Rows.Count > 0)
                        {
                            // First settings row of the booking's company decides whether type 5
                            // may edit; with no matching row canedit stays false.
                            dtset.DefaultView.RowFilter = "CM_CompanyID=" + BookingRequest.CM_CompanyID;
                            dtset = dtset.DefaultView.ToTable();
                            if (dtset.Rows.Count > 0)
                            {
                                canedit = AppShared.ConvertToBoolean(dtset.Rows[0]["ABS_AgentCanEditS_Rate"]);
                            }
                        }
                    }
                    // Types 4 and 7 unlock the city pair, booking type and passenger count and
                    // mark them light blue.
                    if (BookingRequest.BTM_BookingTypeID == 4 || BookingRequest.BTM_BookingTypeID == 7)
                    {
                        cmb_fcity.Enabled = true;
                        cmb_tocity.Enabled = true;
                        cmb_btype.Enabled = true;
                        cmb_fcity.BackColor = Color.LightBlue;
                        cmb_tocity.BackColor = Color.LightBlue;
                        cmb_btype.BackColor = Color.LightBlue;
                        txt_total_pax.ReadOnly = false;
                        txt_total_pax.BackColor = Color.LightBlue;
                        txt_total_pax.ForeColor = Color.Black;
                    }

                    // Type 5 unlocks the same inputs only when canedit is set, and keeps the
                    // locked colours.
                    if (BookingRequest.BTM_BookingTypeID == 5)
                    {
                        if (canedit)
                        {
                            cmb_btype.Enabled = true;
                            cmb_fcity.Enabled = true;
                            cmb_tocity.Enabled = true;
                            cmb_fcity.BackColor = Color.WhiteSmoke;
                            cmb_tocity.BackColor = Color.WhiteSmoke;
                            cmb_btype.BackColor = Color.WhiteSmoke;
                            txt_total_pax.BackColor = Color.WhiteSmoke;
                            txt_total_pax.ForeColor = Color.Black;
                            txt_total_pax.ReadOnly = false;
                        }

                    }

                    // Type 6 carries a card id, read from the first row's JD_CardID, shown in the
                    // card box and looked up through the same path as a card search.
                    if (BookingRequest.BTM_BookingTypeID == 6)
                    {
                        btn_idproof.Enabled = true;
                        BookingRequest.PH_CardID = dt.Rows[0]["JD_CardID"].ToString();
                        txt_pno.Text = BookingRequest.PH_CardID;
                        txtCardIDTextChanged(BookingRequest.PH_CardID);
                    }

                    //Load data of MainArragementID in dropdown
                    selectedRouteVars.MainArragementID = BookingRequest.MainArragementID;
                    //Load data of PickupID in dropdown
                    cmb_pickuppoint.SelectedValue = BookingRequest.PM_PickupID;
                    //Load data of DropID in dropdown
                    cmb_dropoffpoint.SelectedValue = BookingRequest.DM_DropID;
                    // Both fare labels start from the stored payable amount; tax is shown
                    // separately.
                    lbl_mainfair.Text = BookingRequest.JM_PayableAmount.ToString("0.00");
                    lbl_currfair.Text = BookingRequest.JM_PayableAmount.ToString("0.00");
                    lbl_srvtax.Text = BookingRequest.JM_ServiceTax.ToString("0.00");
                    // The rate and quantity boxes must be filled before seatcalculation runs
                    // further down, since it reads these boxes.
                    txt_srate.Text = BookingRequest.RM_ACSeatRate.ToString();
                    txt_ssrate.Text = BookingRequest.RM_ACSleeperRate.ToString();
                    txt_aslumrate.Text = BookingRequest.RM_ACSlumberRate.ToString();
                    txt_nsrate.Text = BookingRequest.RM_NonACSeatRate.ToString();
                    txt_nssrate.Text = BookingRequest.RM_NonACSleeperRate.ToString();
                    txt_nslumrate.Text = BookingRequest.RM_NonACSlumberRate.ToString();
                    txt_asqty.Text = BookingRequest.RM_ACSeatQuantity.ToString();
                    txt_assqty.Text = BookingRequest.RM_ACSleeperQuantity.ToString();
                    txt_aslumqty.Text = BookingRequest.RM_ACSlumberQuantity.ToString();
                    txt_nsqty.Text = BookingRequest.RM_NonACSeatQuantity.ToString();
                    txt_nssqty.Text = BookingRequest.RM_NonACSleeperQuantity.ToString();
                    txt_nslumqty.Text = BookingRequest.RM_NonACSlumberQuantity.ToString();
                    txt_ptn.Text = BookingRequest.JM_Phone1;
                    txt_altrntn.Text = BookingRequest.JM_Phone2;
                    txt_Pname.Text = BookingRequest.JM_PassengerName;
                    // Ticked when the booking has a GST state id above zero, cleared otherwise.
                    chk_gst.Checked = ((BookingRequest.GST_StateID > 0 ? true : false) == true ? true : false);
                    // The arrays and controls below are sized from this box, so it has to be
                    // filled first; it holds JM_TotalPassengers, so every array has one slot per
                    // passenger except idproof_id_s, which always has 50.
                    txt_total_pax.Text = BookingRequest.JM_TotalPassengers.ToString();
                    //taking all the idproof tetboxes and saving the idproof number
                    Panel container = pnl_controls;
                    idproof_id_s = new string[50];
                    idproof_name = new string[AppShared.ConvertToInt32(txt_total_pax.Text)];
                    idproof_ids = new string[BookingRequest.JM_TotalPassengers];
                    string[] seats = new string[AppShared.ConvertToInt32(txt_total_pax.Text)];
                    idproofids_new = new string[AppShared.ConvertToInt32(txt_total_pax.Text)];
                    idproof_num = new string[AppShared.ConvertToInt32(txt_total_pax.Text)];
                    idproof_names = new string[AppShared.ConvertToInt32(txt_total_pax.Text)];
                    // Creates the controls before the loop below looks them up by name; each name
                    // ends in the 1-based passenger number.
                    GenerateIdProofControls(AppShared.ConvertToInt32(txt_total_pax.Text), container);
                    string idproof = "";
                    // Builds one group per passenger: proof id and card number joined by a comma,
                    // each group ending in "_"; proof id 2 and card X1 followed by proof id 3 and
                    // card Y7 give "2,X1_3,Y7_".
                    for (int i = 0; i < BookingRequest.JM_TotalPassengers; i++)
                    {
                        string idproofids = AppShared.SafeString(dt.Rows[i]["IDP_RoofID"]);
                        contr.IDPRoofID = idproof += idproofids + ",";
                        string cardnumber = AppShared.SafeString(dt.Rows[i]["CardNumber"]);
                        contr.CardNumber = idproof += cardnumber + ",";
                        // Removes the comma that the card number was added with, so each group
                        // holds just two comma-separated values.
                        if (idproof.EndsWith(","))
                        {
                            idproof = idproof.Remove(idproof.Length - 1);
                        }
                        idproof += "_";
                    }
                    // The joined text is shared through AppShared.idps.
                    AppShared.idps = idproof;
                    for (int i = 0; i < AppShared.ConvertToInt32(txt_total_pax.Text); i++)
                    {
                        // Uses the same rights flag as GenerateIdProofControls, so the loop
                        // searches the panel that actually holds the controls: pnl_Customer for
                        // full passenger rows, pnl_controls otherwise.
                        if (ucSettings.OS_AllowToFetchAllPaxDetail)
                        {
                            // Row i + 1 of controls matches table row i; a missing control or
                            // passenger row raises an exception that the catch block logs.
                            TextBox idproofnofill = (TextBox)pnl_Customer.Controls["seatno" + (i + 1)];
                            idproofnofill.Text = "";
                            idproofnofill.Text = dt.Rows[i]["ADBI_SeatNumber"].ToString();
                            seats[i] = idproofnofill.Text;
                            idproof_num[i] = dt.Rows[i]["ADBI_CardNo"].ToString();
                            idproofids_new[i] = dt.Rows[i]["ADBI_IdProff_ID"].ToString();

                            idproof_name[i] = idproofnofill.Text;

                            TextBox pxtxtname = (TextBox)pnl_Customer.Controls["passname" + (i + 1)];
                            pxtxtname.Text = AppShared.SafeString(dt.Rows[i]["JM_PassengerName"]);
                            // An empty name box is filled with the first phone number instead.
                            if (pxtxtname.Text == "")
                            {
                                pxtxtname.Text = AppShared.SafeString(dt.Rows[i]["JM_Phone1"]);
                            }

                            TextBox pxtxtphno = (TextBox)pnl_Customer.Controls["passnumber" + (i + 1)];
                            pxtxtphno.Text = AppShared.SafeString(dt.Rows[i]["JM_Phone2"]);
                            // An empty second phone is filled with the passenger name instead.
                            if (pxtxtphno.Text == "")
                            {
                                pxtxtphno.Text = AppShared.SafeString(dt.Rows[i]["JM_PassengerName"]);
                            }

                            // Proof id text is stored in both idproof_names and idproof_ids for
                            // this passenger.
                            ComboBox pxcmb_lang = (ComboBox)pnl_Customer.Controls["txt_langCMB" + (i + 1)];
                            pxcmb_lang.Text = "s";
                            pxcmb_lang.Text = dt.Rows[i]["IDP_RoofID"].ToString();
                            idproof_names[i] = pxcmb_lang.Text;

                            idproof_ids[i] = pxcmb_lang.Text;
                            TextBox pasxname = (TextBox)pnl_Customer.Controls["headname" + (i + 1)];
                            pasxname.Text = AppShared.SafeString(dt.Rows[i]["ADBI_PaxName"]);
                        }
                        else
                        {
                            // Short layout: only the seat number and the id-proof choice are
                            // shown; card number and proof id are still kept in the arrays.
                            TextBox seatnofill = (TextBox)pnl_controls.Controls["txt_seatno" + (i + 1)];
                            seatnofill.Text = "";
                            seatnofill.Text = dt.Rows[i]["ADBI_SeatNumber"].ToString();
                            seats[i] = seatnofill.Text;
                            idproof_num[i] = dt.Rows[i]["ADBI_CardNo"].ToString();
                            idproofids_new[i] = dt.Rows[i]["ADBI_IdProff_ID"].ToString();
                            idproof_name[i] = seatnofill.Text;
                            ComboBox idproofcmb = (ComboBox)pnl_controls.Controls["cmb_idproof" + (i + 1)];
                            idproofcmb.Text = "s";
                            idproofcmb.Text = dt.Rows[i]["IDP_RoofID"].ToString();
                            idproof_names[i] = idproofcmb.Text;
                            idproof_ids[i] = idproofcmb.Text;
                        }
                    }

                    // Rate times quantity from the boxes filled above, or the payable amount when
                    // that sum is not above zero.
                    totalamount = seatcalculation(BookingRequest.JM_PayableAmount).ToString();
                    txt_reasion.Text = BookingRequest.JM_Remarks;
                    txt_lemail.Text = BookingRequest.JM_EmailID;
                    SetResiveChecked(true);
                    lbl_noseat.Visible = true;
                    lbl_needname.Visible = true;
                    // Tells the user this PNR cannot be modified online and must go through the
                    // call center.
                    if (intTransactionType == AppShared.TransactionType.Modify)
                    {
                        lbl_noseat.Text = "Your PNR No. " + BookingRequest.JM_PNRNO + " Cannot Be Modified Online. Please Contact to Call Center";

                    }
                    // Reached only when every step above succeeded.
                    IsLoad = true;
                }
                else
                {
                    // No rows means the PNR was not found; nothing on the form is changed.
                    ITSMessageBox.Show("Invalid PNR NO!!", AppShared.MessageTitle, ITSMessageBox.MessageIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Clears the loading flags and logs the table name with the exception; controls
                // already set before the failure keep their values.
                cmb_tocity.Focus();
                IsPnrLoading = false;
                IsSeatLoading = false;
                AppShared.ErrorLog("DorveLin.DoBooking(DataTable dt)" + dt.TableName + " -- " + ex.ToString());
            }
        }

        #region Load PNR helpers
        /// <summary>
        /// Looks the card up as the card box's F1 does: the selected service's company first
        /// (cmd_search_Click), then the card details.
        /// </summary>
        private void txtCardIDTextChanged(string p_CardID)
        {
            // Passes the card box as sender with empty arguments, the same as a click on search.
            cmd_search_Click(txt_pno, EventArgs.Empty);
            GetCompanyCardDetailData(p_CardID);
        }

        /// <summary>
        /// Binds the from-city list to the city table (table 0) of the route data set.
        /// </summary>
        private void FillCity(DataSet p_ds)
        {
            // Without a data set or tables the from-city list stays as it is.
            if (p_ds == null || p_ds.Tables.Count == 0)
            {
                return;
            }
            loadinginprocess = true;
            // The distinct form of ToTable leaves one entry per from-city and name, even when
            // several routes leave the same city.
            cmb_fcity.DataSource = p_ds.Tables[0].DefaultView.ToTable(true, "SourceFromAvlRouteID", "FromCityName");
            cmb_fcity.DisplayMember = "FromCityName";
            cmb_fcity.ValueMember = "SourceFromAvlRouteID";
            loadinginprocess = false;
        }

        /// <summary>
        /// Binds the to-city list to the routes leaving the selected from-city.
        /// </summary>
        private void FillTocity(DataTable p_dtToCity)
        {
            // The bound table is used directly, so later filtering of its default view would also
            // change what the list shows.
            loadinginprocess = true;
            cmb_tocity.DataSource = p_dtToCity;
            cmb_tocity.ValueMember = "SourceToAvlRouteID";
            cmb_tocity.DisplayMember = "ToCityName";
            loadinginprocess = false;
        }

        /// <summary>
        /// Keeps the route times of the city pair in dtBookingRouteTime and binds them to the
        /// route-time list, valued by RT_RouteTimeID.
        /// </summary>
        private void FillBookingRouteTime(int p_FromCityID, int p_ToCityID)
        {
            // Filters a copy so the shared dtRouteTimes table keeps all its rows; ToTable then
            // keeps only the matching rows.
            dtBookingRouteTime = dtRouteTimes.Copy();
            dtBookingRouteTime.DefaultView.RowFilter = "RTM_FromCityID=" + p_FromCityID + " AND RTM_ToCityID=" + p_ToCityID;
            dtBookingRouteTime = dtBookingRouteTime.DefaultView.ToTable();
            loadinginprocess = true;
            // The list gets a copy of its own, so DoBooking's filtering of dtBookingRouteTime
            // copies never changes what the list shows.
            cmb_RouteTimeCount.DataSource = dtBookingRouteTime.Copy();
            cmb_RouteTimeCount.DisplayMember = "RTC_JourneyCityTime";
            cmb_RouteTimeCount.ValueMember = "RT_RouteTimeID";
            loadinginprocess = false;
        }

        /// <summary>
        /// Takes the screen out of PNR-modify mode: unlocks the PNR box and the route inputs and
        /// clears the loaded booking.
        /// </summary>
        private void Agentreset()
        {
            // Dropping the old request means no value of the rejected booking reaches a later
            // save.
            BookingRequest = new TelsaRio.Class.PROP.PROP_ModifyData();
            IsLoad = false;
            txt_ptnr.ReadOnly = false;
            txt_ptnr.Text = "";
            txt_ptnr.BackColor = Color.White;
            txt_ptnr.ForeColor = Color.Black;
            cmb_fcity.Enabled = true;
            cmb_tocity.Enabled = true;
            cmb_btype.Enabled = true;
            cmb_table.Enabled = true;
            cmb_cat.Enabled = true;
            txt_total_pax.ReadOnly = false;
            lbl_noseat.Visible = false;
        }

        /// <summary>
        /// Draws the seat arrangement of the booked service (the booking's arrangement) and
        /// colours the booked seats.
        /// </summary>
        private void FillArrangmantByBookingDate(DataRow p_Row)
        {
            // Uses the booking's arrangement id and passes it to selectedRouteVars before drawing,
            // so BusArrangement and ApplyColorCode work on the same arrangement.
            int arrangementID = BookingRequest.MainArragementID;
            selectedRouteVars.MainArragementID = arrangementID;
            BusArrangement(pnlSeatChart1, pnlSeatChart2, arrangementID, true);
            ApplyColorCode();
        }

        /// <summary>
        /// Binds the pick-up and drop lists to the points of the booked route and route time, as
        /// FillAddress fetches them.
        /// </summary>
        private void FillPickUpDropPointByBookingDate(DataRow p_Row)
        {
            // The journey date is sent as yyyy-MM-dd, and the same-day flag comes from the matched
            // route-time row.
            DataTable dtPoints = ITSBGW.FetchPickUpDrop(BookingRequest.CM_CompanyID, BookingRequest.RTM_FromCityID, BookingRequest.RTM_ToCityID, BookingRequest.RM_RouteID, BookingRequest.RT_RouteTimeID,
                BookingRequest.JM_JourneyStartDate.ToString("yyyy-MM-dd"), AppShared.ConvertToInt32(p_Row["RTM_ISSameDay"]));
            // Each list gets its own filtered table, so selecting a pick-up point does not move
            // the drop list.
            cmb_pickuppoint.DataSource = new DataView(dtPoints, "PointType='PICKUP'", "", DataViewRowState.CurrentRows).ToTable();
            cmb_pickuppoint.DisplayMember = "PointName";
            cmb_pickuppoint.ValueMember = "PointID";
            cmb_dropoffpoint.DataSource = new DataView(dtPoints, "PointType='DROP'", "", DataViewRowState.CurrentRows).ToTable();
            cmb_dropoffpoint.DisplayMember = "PointName";
            cmb_dropoffpoint.ValueMember = "PointID";
        }

        /// <summary>
        /// Adds one row of passenger controls per passenger: seat and id-proof boxes in the given
        /// panel, or the full passenger row in pnl_Customer when all passenger details are kept.
        /// Names carry the 1-based passenger number that DoBooking looks them up by.
        /// </summary>
        private void GenerateIdProofControls(int p_PaxCount, Panel p_Container)
        {
            // Both panels are cleared on every call, so a reload with fewer passengers leaves no
            // rows from the earlier booking.
            p_Container.Controls.Clear();
            pnl_Customer.Controls.Clear();
            for (int i = 1; i <= p_PaxCount; i++)
            {
                // Rows are 25 pixels apart from y = 5: passenger 1 at 5, passenger 3 at 55.
                int y = 5 + (i - 1) * 25;
                if (ucSettings.OS_AllowToFetchAllPaxDetail)
                {
                    AddPaxControl(pnl_Customer, new TextBox(), "seatno" + i, 5, y, 50);
                    AddPaxControl(pnl_Customer, new TextBox(), "headname" + i, 60, y, 120);
                    AddPaxControl(pnl_Customer, new TextBox(), "passname" + i, 185, y, 120);
                    AddPaxControl(pnl_Customer, new TextBox(), "passnumber" + i, 310, y, 100);
                    AddPaxControl(pnl_Customer, new ComboBox(), "txt_langCMB" + i, 415, y, 100);
                }
                else
                {
                    AddPaxControl(p_Container, new TextBox(), "txt_seatno" + i, 5, y, 50);
                    AddPaxControl(p_Container, new ComboBox(), "cmb_idproof" + i, 60, y, 120);
                }
            }
        }

        private void AddPaxControl(Panel p_Container, Control p_Control, string p_Name, int p_X, int p_Y, int p_Width)
        {
            // The name set here is the key DoBooking passes to Controls[...] to find the control
            // again.
            p_Control.Name = p_Name;
            p_Control.Location = new Point(p_X, p_Y);
            p_Control.Width = p_Width;
            p_Container.Controls.Add(p_Control);
        }

        /// <summary>
        /// Fare of the loaded seats: rate times quantity over the six seat kinds shown on the
        /// screen; the stored payable amount when no rate is set.
        /// </summary>
        private double seatcalculation(double p_PayableAmount)
        {
            // Six rate-times-quantity products: AC seat 500 for 2 plus AC sleeper 800 for 1, with
            // all other boxes empty or zero, gives 1800.
            double total = AppShared.ConvertToDouble(txt_srate.Text) * AppShared.ConvertToInt32(txt_asqty.Text)
                + AppShared.ConvertToDouble(txt_ssrate.Text) * AppShared.ConvertToInt32(txt_assqty.Text)
                + AppShared.ConvertToDouble(txt_aslumrate.Text) * AppShared.ConvertToInt32(txt_aslumqty.Text)
                + AppShared.ConvertToDouble(txt_nsrate.Text) * AppShared.ConvertToInt32(txt_nsqty.Text)
                + AppShared.ConvertToDouble(txt_nssrate.Text) * AppShared.ConvertToInt32(txt_nssqty.Text)
                + AppShared.ConvertToDouble(txt_nslumrate.Text) * AppShared.ConvertToInt32(txt_nslumqty.Text);
            // A total of zero or less, for example when no rates are filled, falls back to the
            // amount passed in.
            return total > 0 ? total : p_PayableAmount;
        }

        /// <summary>
        /// Ticks or clears every passenger check box of the loaded booking.
        /// </summary>
        private void SetResiveChecked(bool p_Checked)
        {
            // Looks only at the direct children of pnl_controls; check boxes nested in other
            // containers are not reached.
            foreach (Control ctl in pnl_controls.Controls)
            {
                if (ctl is CheckBox)
                {
                    (ctl as CheckBox).Checked = p_Checked;
                }
            }
        }
        #endregion
    }
}
