using System;
using Obrefen.CWW.Controls;
using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
public partial class Devices_ConfigSets_Protocol_ExternalServer_LDAPCtrl : CWWConfigSetBaseCtrl
{
    /// <summary>
    /// Sets the mapping values on the GUI based on the LDAP server related attribute values
    /// </summary>
    /// <param name="ldapServer">The object containing the mapping attributes</param>
    private void SetMappingValues( ExternalServerLdap ldapServer )
    {
        // Read-only view of a fixed server type: login, password and name-search rows are hidden,
        // the retrieve button goes away and no footnote is shown. Edit mode always takes the other
        // branch, even when the server type list is disabled.
        if ( !_DdLDAPServerType.IsEnabled && ModeType != ModeType.ConfigSetEdit )
        {
            _TxtMappingsLoginName.DisplayStyle = "none";
            _TxtMappingsPassword.DisplayStyle = "none";
            _TxtMappingsNameSearch.DisplayStyle = "none";

            _BtnRetrieveMappings.Hidden = true;

            BoundBox_Foot_Note.Text = "";
        }
        else
        {
            // The same marker is attached to the server type label and prefixes the footnote text,
            // so the two line up on screen and in the printout.
            String subscript = "<sup>[1]</sup>";

            //append the subscript to the end of the mapping details, so it appears at the end of display and pdf printout also.
            StyledLabel label = new StyledLabel( subscript );
            label.Type = LabelType.Mapping_Footnote_Attribute;
            this._DdLDAPServerType.AddCtrlToLabel( label );
            BoundBox_Foot_Note.Text = subscript + " " + getString( "SDE_CHANGING_SERVER_TYPE1" );
        }

        // Edit mode loads the defaults first; the stored values below then overwrite any mapping
        // that is enabled on the server object.
        if ( ModeType == ModeType.ConfigSetEdit )
        {
            this.SetMappingDefaultValues( ldapServer );
        }

        // After a server type change the stored mappings no longer apply, so only the defaults are
        // shown and the rest of the method is skipped, including the "not supported" labels and
        // the hidden value fields.
        if ( _serverTypeChanged )
        {
            this.SetMappingDefaultValues( ldapServer );
            return;
        }

        // Index into _MappingItemList. Each block below uses the next slot, so the list must hold
        // at least thirteen items, in this order: login name, name, e-mail, business phone,
        // business address, office, city, state, zip, country, home, internet fax, fax number,
        // membership.
        int i = 0;

        if ( ( ldapServer ).MappingsLoginNameEnabled )
        {
            this._UserIDMapping.IsEnabled = ( ldapServer ).MappingsLoginNameEnabled;
            this._UserIDMapping.Value = ( ldapServer ).MappingsLoginNameValue;

            _MappingItemList[i].buttonMappingDropDown.Text = ( ldapServer ).MappingsLoginNameValue;
        }
        // The index advances whether or not the mapping is enabled, so a skipped field does not
        // shift later fields onto the wrong slot.
        i++;

        if ( ( ldapServer ).MappingsNameEnabled )
        {
            this._CommonNameMapping.IsEnabled = ( ldapServer ).MappingsNameEnabled;
            this._CommonNameMapping.Value = ( ldapServer ).MappingsNameValue;

            _MappingItemList[i].buttonMappingDropDown.Text = ( ldapServer ).MappingsNameValue;
        }
        i++;

        if ( ( ldapServer ).MappingsEmailAddressEnabled )
        {
            this._EmailAddressMapping.IsEnabled = ( ldapServer ).MappingsEmailAddressEnabled;
            this._EmailAddressMapping.Value = ( ldapServer ).MappingsEmailAddressValue;

            _MappingItemList[i].buttonMappingDropDown.Text = ( ldapServer ).MappingsEmailAddressValue;
        }
        i++;

        if ( ( ldapServer ).MappingsBusinessPhoneEnabled )
        {
            this._BusinessPhoneMapping.IsEnabled = ( ldapServer ).MappingsBusinessPhoneEnabled;
            this._BusinessPhoneMapping.Value = ( ldapServer ).MappingsBusinessPhoneValue;

            _MappingItemList[i].buttonMappingDropDown.Text = ( ldapServer ).MappingsBusinessPhoneValue;
        }
        i++;

        if ( ( ldapServer ).MappingsBusinessAddressEnabled )
        {
            this._BusinessAddressMapping.IsEnabled = ( ldapServer ).MappingsBusinessAddressEnabled;
            this._BusinessAddressMapping.Value = ( ldapServer ).MappingsBusinessAddressValue;

            _MappingItemList[i].buttonMappingDropDown.Text = ( ldapServer ).MappingsBusinessAddressValue;
        }
        i++;

        if ( ( ldapServer ).MappingsOfficeEnabled )
        {
            this._OfficeNameMapping.IsEnabled = ( ldapServer ).MappingsOfficeEnabled;
            this._OfficeNameMapping.Value = ( ldapServer ).MappingsOfficeValue;

            _MappingItemList[i].buttonMappingDropDown.Text = ( ldapServer ).MappingsOfficeValue;
        }
        i++;

        if ( ( ldapServer ).MappingsCityEnabled )
        {
            this._CityMapping.IsEnabled = ( ldapServer ).MappingsCityEnabled;
            this._CityMapping.Value = ( ldapServer ).MappingsCityValue;

            _MappingItemList[i].buttonMappingDropDown.Text = ( ldapServer ).MappingsCityValue;
        }
        i++;

        if ( ( ldapServer ).MappingsStateEnabled )
        {
            this._StateMapping.IsEnabled = ( ldapServer ).MappingsStateEnabled;
            this._StateMapping.Value = ( ldapServer ).MappingsStateValue;

            _MappingItemList[i].buttonMappingDropDown.Text = ( ldapServer ).MappingsStateValue;
        }
        i++;

        if ( ( ldapServer ).MappingsZipCodeEnabled )
        {
            this._ZipMapping.IsEnabled = ( ldapServer ).MappingsZipCodeEnabled;
            this._ZipMapping.Value = ( ldapServer ).MappingsZipCodeValue;

            _MappingItemList[i].buttonMappingDropDown.Text = ( ldapServer ).MappingsZipCodeValue;
        }
        i++;

        if ( ( ldapServer ).MappingsCountryEnabled )
        {
            this._CountryMapping.IsEnabled = ( ldapServer ).MappingsCountryEnabled;
            this._CountryMapping.Value = ( ldapServer ).MappingsCountryValue;

            _MappingItemList[i].buttonMappingDropDown.Text = ( ldapServer ).MappingsCountryValue;
        }
        i++;

        if ( ( ldapServer ).MappingsHomeEnabled )
        {
            this._HomeMapping.IsEnabled = ( ldapServer ).MappingsHomeEnabled;
            this._HomeMapping.Value = ( ldapServer ).MappingsHomeValue;

            _MappingItemList[i].buttonMappingDropDown.Text = ( ldapServer ).MappingsHomeValue;
        }
        i++;

        if ( ( ldapServer ).MappingsInternetFaxEnabled )
        {
            this._InternetFaxMapping.IsEnabled = ( ldapServer ).MappingsInternetFaxEnabled;
            this._InternetFaxMapping.Value = ( ldapServer ).MappingsInternetFaxValue;

            _MappingItemList[i].buttonMappingDropDown.Text = ( ldapServer ).MappingsInternetFaxValue;
        }
        i++;

        if ( ( ldapServer ).MappingsFaxPhoneNumberEnabled )
        {
            this._FaxNumberMapping.IsEnabled = ( ldapServer ).MappingsFaxPhoneNumberEnabled;
            this._FaxNumberMapping.Value = ( ldapServer ).MappingsFaxPhoneNumberValue;

            _MappingItemList[i].buttonMappingDropDown.Text = ( ldapServer ).MappingsFaxPhoneNumberValue;
        }
        i++;

        if ( ( ldapServer ).MappingsMembershipEnabled )
        {
            this._MembershipMapping.IsEnabled = ( ldapServer ).MappingsMembershipEnabled;
            this._MembershipMapping.Value = ( ldapServer ).MappingsMembershipValue;

            _MappingItemList[i].buttonMappingDropDown.Text = ( ldapServer ).MappingsMembershipValue;
        }
        i++;

        // Runs over every item in the list, not only the thirteen filled above.
        _MappingItemList.ForEach( mappingItem =>
        {
            // Outside edit mode a disabled mapping loses its control and shows the "not supported"
            // label instead.
            if ( !mappingItem.configSetItemCtrl.IsEnabled && ModeType != ModeType.ConfigSetEdit )
            {
                mappingItem.configSetItemCtrl.ClearCustomControl();

                StyledLabel label = new StyledLabel( getString( "SDE_NOT_SUPPORTED_BY" ) );
                label.Type = LabelType.Mapping_Footnote_Mapping;
                mappingItem.configSetItemCtrl.AddCtrlToCustomControl( label );
            }
            else
            {
                // The hidden field keeps the raw button text, captured before the blank-text
                // padding below, so an empty mapping stays empty there.
                mappingItem.hiddenValueField.Value = mappingItem.buttonMappingDropDown.Text;

                // The padding only changes the button caption; the hidden field already holds the
                // empty value.
                if ( mappingItem.buttonMappingDropDown.Text == "" )
                {
                    mappingItem.buttonMappingDropDown.Text = "        ";  //needed to fix display problem
                }

                mappingItem.buttonMappingDropDown.Enabled = mappingItem.configSetItemCtrl.IsEnabled;
            }
        } );
    }
}
}
