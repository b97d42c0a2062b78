/*
 * Fills seven drop-down lists with cached parameter choices, preselects stored defaults, and turns
 * the selections back into a list of Ids. Before Load runs, either ReadUserSelection (stored
 * settings or current project parameters) or ReadUserSelectionFromBlockName (codes parsed from the
 * block name) must fill userDefaultSelection, since Load and BindDoorType read its keys. Changing
 * the standard or threshold rebuilds the door list, whose choices depend on both. GetParams
 * returns five Ids and writes the selections back under the same keys ReadUserSelection reads.
 */
using Authen;
using Authen.RESTAPI;
using Authen.V2;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PririTro.Library.V2.UserControls
{

  public partial class ucUAD6Params : ucBase
  {
    public ucUAD6Params()
    {
      InitializeComponent();
    }

    private void ucUAD6Params_Load(object sender, EventArgs e)
    {
      var vnt_items = CacheManager.Instance.GetParamDetails("VNTMETHOD");
      cbVNTMETHOD.DataSource = vnt_items;
      cbVNTMETHOD.ValueMember = "Id";
      cbVNTMETHOD.DisplayMember = "Name";
      // A stored value is applied only when it equals the text of an Id in the list. For example,
      // "5" selects Id 5, while an empty or stale value leaves the binding's own first selection
      // and never reaches Convert.ToInt32.
      if (vnt_items.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["VNTMETHOD"])).Count() > 0)
      {
        cbVNTMETHOD.SelectedValue = Convert.ToInt32(userDefaultSelection["VNTMETHOD"]);
      }

      var exh_items = CacheManager.Instance.GetParamDetails("EXHSTDUCTINSTLL");
      cbEXHSTDUCTINSTLL.DataSource = exh_items;
      cbEXHSTDUCTINSTLL.ValueMember = "Id";
      cbEXHSTDUCTINSTLL.DisplayMember = "Name";
      if (exh_items.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["EXHSTDUCTINSTLL"])).Count() > 0)
      {
        cbEXHSTDUCTINSTLL.SelectedValue = Convert.ToInt32(userDefaultSelection["EXHSTDUCTINSTLL"]);
      }

      var cannister_items = CacheManager.Instance.GetParamDetails("CANNISTER");
      cbCannister.DataSource = cannister_items;
      cbCannister.ValueMember = "Id";
      cbCannister.DisplayMember = "Name";
      if (cannister_items.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["Cannister"])).Count() > 0)
      {
        cbCannister.SelectedValue = Convert.ToInt32(userDefaultSelection["Cannister"]);
      }
      else
      {
        // With no stored Id in the list, the canister list starts at the item with Id 3.
        cbCannister.SelectedValue = 3; //DEFAULT VALUE
      }

      var airtightvalue_items = CacheManager.Instance.GetParamDetails("AIRTIGHTVALVE");
      cbAirtightValue.DataSource = airtightvalue_items;
      cbAirtightValue.ValueMember = "Id";
      cbAirtightValue.DisplayMember = "Name";
      if (airtightvalue_items.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["AirtightValue"])).Count() > 0)
      {
        cbAirtightValue.SelectedValue = Convert.ToInt32(userDefaultSelection["AirtightValue"]);
      }

      // Standard is bound before threshold. While threshold has no selection, BindDoorType leaves
      // the door list alone, so the door list can fill only once both have one.
      var standard_items = CacheManager.Instance.GetParameters("STANDARD");
      cbDoorStandard.DataSource = standard_items;
      cbDoorStandard.ValueMember = "Id";
      cbDoorStandard.DisplayMember = "Name";
      if (standard_items.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["DoorStandard"])).Count() > 0)
      {
        cbDoorStandard.SelectedValue = Convert.ToInt32(userDefaultSelection["DoorStandard"]);
      }

      var threshold_items = CacheManager.Instance.GetParameters("THRESHOLD");
      cbDoorThresholdType.DataSource = threshold_items;
      cbDoorThresholdType.ValueMember = "Id";
      cbDoorThresholdType.DisplayMember = "Name";
      if (threshold_items.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["DoorThresholdType"])).Count() > 0)
      {
        cbDoorThresholdType.SelectedValue = Convert.ToInt32(userDefaultSelection["DoorThresholdType"]);
      }

      // When a user is logged in, only canister, threshold and door stay editable; the other four
      // keep their preset values.
      if (Cmds.loginUser.Logged)
      {
        cbVNTMETHOD.Enabled = false;
        cbEXHSTDUCTINSTLL.Enabled = false;
        cbAirtightValue.Enabled = false;
        cbDoorStandard.Enabled = false;
      }
      else
      {
        cbVNTMETHOD.Enabled = true;
        cbEXHSTDUCTINSTLL.Enabled = true;
        cbAirtightValue.Enabled = true;
        cbDoorStandard.Enabled = true;
      }
    }

    /// <summary>
    /// Builds the door list from the selected standard and threshold Ids and does nothing if either
    /// is missing, which keeps any earlier door list.
    /// </summary>
    private void BindDoorType()
    {
      var standard = string.Empty;
      var threshold = string.Empty;
      if (cbDoorStandard.SelectedItem != null)
      {
        standard = ((Parameter)cbDoorStandard.SelectedItem).Id.ToString();
      }
      if (cbDoorThresholdType.SelectedItem != null)
      {
        threshold = ((Parameter)cbDoorThresholdType.SelectedItem).Id.ToString();
      }
      if (!string.IsNullOrEmpty(standard) && !string.IsNullOrEmpty(threshold))
      {
        var door_items = CacheManager.Instance.GetParamDetails("SEALEDDOOR", new[] { standard, threshold });
        // Drops any door whose Code is in _removeDoorType, so those four codes never appear even
        // when the cache returns them.
        door_items = door_items.Where(d => !_removeDoorType.Contains(d.Code)).ToList();
        cbDoorType.DataSource = door_items;
        cbDoorType.ValueMember = "id";
        cbDoorType.DisplayMember = "Name";
        // A stored door Id wins. Only when it is absent from the new list does the door width from
        // the block name pick a door.
        if (door_items.Where(dtl => dtl.Id.ToString().Equals(userDefaultSelection["DoorType"])).Count() > 0)
        {
          cbDoorType.SelectedValue = Convert.ToInt32(userDefaultSelection["DoorType"]);
        }
        else
        {
          if (!string.IsNullOrEmpty(this.DoorWidth))
          {
            // Picks the first door whose Name contains the width text. For a door code ending in
            // "1234", DoorWidth is "1234" and the first name containing "1234" is chosen.
            var selectItem = door_items.Where(dtl => dtl.Name.Contains(this.DoorWidth)).FirstOrDefault();
            if (selectItem != null)
            {
              cbDoorType.SelectedValue = selectItem.Id;
            }
          }
        }
      }
    }

    /// <summary>
    /// Every list but the door needs a selection here. The result holds method, duct, canister,
    /// valve and door in that order. Standard and threshold are only saved, not returned.
    /// </summary>
    public override List<string> GetParams()
    {
      List<string> result = new List<string>();
      result.Add(cbVNTMETHOD.SelectedValue.ToString());
      result.Add(cbEXHSTDUCTINSTLL.SelectedValue.ToString());
      result.Add(cbCannister.SelectedValue.ToString());
      result.Add(cbAirtightValue.SelectedValue.ToString());
      // Convert.ToString turns a missing door selection into an empty string, so the fifth entry
      // is "" rather than an exception.
      result.Add(Convert.ToString(cbDoorType.SelectedValue));

      iniClass.Write(StoreKey, "VNTMETHOD", cbVNTMETHOD.SelectedValue.ToString());
      iniClass.Write(StoreKey, "EXHSTDUCTINSTLL", cbEXHSTDUCTINSTLL.SelectedValue.ToString());
      iniClass.Write(StoreKey, "Cannister", cbCannister.SelectedValue.ToString());
      iniClass.Write(StoreKey, "AirtightValue", cbAirtightValue.SelectedValue.ToString());
      iniClass.Write(StoreKey, "DoorStandard", cbDoorStandard.SelectedValue.ToString());
      iniClass.Write(StoreKey, "DoorThresholdType", cbDoorThresholdType.SelectedValue.ToString());
      // The door key is written only when a door is selected, so an empty door list keeps the
      // earlier stored door.
      if (cbDoorType.SelectedValue != null)
      {
        iniClass.Write(StoreKey, "DoorType", cbDoorType.SelectedValue.ToString());
      }

      return result;
    }

    public override void ReadUserSelection()
    {
      // Canister, threshold and door always come from the store. The other four come from the
      // project parameters when they exist.
      userDefaultSelection.Add("Cannister", iniClass.Read(StoreKey, "Cannister"));
      userDefaultSelection.Add("DoorThresholdType", iniClass.Read(StoreKey, "DoorThresholdType"));
      userDefaultSelection.Add("DoorType", iniClass.Read(StoreKey, "DoorType"));
      #region 为了调用IU4F的参数
      if (Cmds.projectParams != null)
      {
        userDefaultSelection.Add("VNTMETHOD", Cmds.projectParams.VNTMETHOD.ToString());
        userDefaultSelection.Add("EXHSTDUCTINSTLL", Cmds.projectParams.EXHSTDUCTINSTLL.ToString());
        userDefaultSelection.Add("AirtightValue", Cmds.projectParams.AirtightValue.ToString());
        userDefaultSelection.Add("DoorStandard", Cmds.projectParams.DoorStandard.ToString());
      }
      else
      {
        userDefaultSelection.Add("VNTMETHOD", iniClass.Read(StoreKey, "VNTMETHOD"));
        userDefaultSelection.Add("EXHSTDUCTINSTLL", iniClass.Read(StoreKey, "EXHSTDUCTINSTLL"));
        userDefaultSelection.Add("AirtightValue", iniClass.Read(StoreKey, "AirtightValue"));
        userDefaultSelection.Add("DoorStandard", iniClass.Read(StoreKey, "DoorStandard"));
      }
      #endregion
    }

    public override void ReadUserSelectionFromBlockName()
    {
      // Expects at least seven underscore-separated parts. Parts 2 to 6 hold the method, duct,
      // canister, valve and door codes. For "p_q_m_d_c_v_door1234", the door code is "door1234".
      var names = this.BlockName.Split("_".ToCharArray());
      var VNTMETHOD = names[2];
      var EXHSTDUCTINSTLL = names[3];
      var Cannister = names[4];
      var AirtightValve = names[5];
      var Door = names[6];
      if (!string.IsNullOrEmpty(Door))
      {
        // Keeps the last four characters of the door code, so the door code needs at least four
        // characters.
        DoorWidth = Door.Substring(Door.Length - 4, 4);
      }


      // Codes are matched without regard to case. First throws InvalidOperationException when no
      // detail has a matching Code.
      var vntmethodId = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(VNTMETHOD.ToUpper())).First().Id;
      var exhstductinstllId = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(EXHSTDUCTINSTLL.ToUpper())).First().Id;
      var cannisterId = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(Cannister.ToUpper())).First().Id;
      var airtightValveId = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(AirtightValve.ToUpper())).First().Id;
      var door = ParameterDetails.Where(pd => pd.Code.ToUpper().Equals(Door.ToUpper())).First();


      userDefaultSelection.Add("VNTMETHOD", vntmethodId.ToString());
      userDefaultSelection.Add("EXHSTDUCTINSTLL", exhstductinstllId.ToString());
      userDefaultSelection.Add("Cannister", cannisterId.ToString());
      userDefaultSelection.Add("AirtightValue", airtightValveId.ToString());
      // The door's first two Tags stand in for the standard and threshold selections. Those two
      // values then drive BindDoorType to the list that contains this door.
      userDefaultSelection.Add("DoorStandard", door.Tags[0].ToString());
      userDefaultSelection.Add("DoorThresholdType", door.Tags[1].ToString());
      userDefaultSelection.Add("DoorType", door.Id.ToString());
    }

    /// <summary>
    /// Each change rebuilds the door list, so the previous door choice survives only if it matches
    /// the stored default.
    /// </summary>
    private void cbDoorStandard_SelectedIndexChanged(object sender, EventArgs e)
    {
      BindDoorType();
    }

    private void cbDoorThresholdType_SelectedIndexChanged(object sender, EventArgs e)
    {
      BindDoorType();
    }
  }
}
