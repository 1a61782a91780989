/*
 * Handles change notifications for the view's applet items and keeps dependent items, allowed
 * choices and record or sequence events in step with the changed value. Each call resolves the
 * handle through _objDtgItems and then switches on the item name. _objDtgItems is both the store
 * it reads values from and the one it writes derived values into, and names without a case of
 * their own go to the record or sequence manager. Parsing uses _objCurrentCulture, which the
 * country-code case can replace at run time. Many cases pair items so that a change on either side
 * rewrites the other, and the sensor, unit and wiring cases widen or narrow the choices offered
 * for the second sensor. After the switch, communication-group items trigger a menu refresh, and
 * every path returns ALL_OK, including one that ends in a caught exception.
 */
using System;
using System.Globalization;
using DRAVEVIO.DTM500.Library;

namespace GARVAVIA {
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable {
        /// <summary>
        /// Returns ALL_OK on every path, so a caller cannot tell a handled item from an ignored or
        /// failed one. lStateInfo is a bit mask that is tested against the STATE_INFO_ flags
        /// throughout. bShadowValue is used only when the item falls through to a record or
        /// sequence event at the end of the switch.
        /// </summary>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong) {
            try {
                // Initial notifications are dropped before any lookup, so none of the cases below
                // runs for them.
                if ((lStateInfo & STATE_INFO_INITIAL) > 0) {
                    return ViewResult.ALL_OK;
                }
                // Without an item collection there is nothing to resolve the handle against, so
                // the call counts as handled.
                if (_objDtgItems == null) {
                    return ViewResult.ALL_OK;
                }

                // A handle that maps to no item is ignored the same way, before any value is read.
                var objItem = _objDtgItems.GetItemByHandle(lAppletItemHandle);

                if (objItem == null) {
                    return ViewResult.ALL_OK;
                }
                // The new value is read once here by name. Several cases ignore it and read
                // current values through _objDtgItems instead, sometimes including the notified
                // item itself.
                object vNewValue = _objDtgItems.GetItemCurrentValue(objItem.ItemName);
                // Scratch value used only by the user-level case.
                double dblValue = 0;
                switch (objItem.ItemName) {
                    case VAR_STATECONNECT:
                        // The connection state is converted through a double and then cast to int,
                        // which truncates. A value of 2.7 therefore also counts as 2 and registers
                        // sequences and records, while 1.9 does not.
                        double dblConnectState = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_STATECONNECT), _objCurrentCulture);
                        if ((int)dblConnectState == 2) {
                            RegisterSequencesAndRecords();
                        }
                        break;

                    case VAR_CONNECTED:
                        // A connection change only rebuilds the connection menus and derives no
                        // item values.
                        SetConnectionStateMenus();
                        break;

                    case VAR_WRITEPROTECTION:
                        // The cached flag follows the item. A boxed number counts as true when it
                        // is nonzero, and a string must be a boolean literal that
                        // Convert.ToBoolean accepts.
                        _blnWriteProtected = Convert.ToBoolean(_objDtgItems.GetItemCurrentValue(VAR_WRITEPROTECTION), _objCurrentCulture);
                        break;

                    case VAR_USERLEVEL:
                        dblValue = Convert.ToDouble(vNewValue, _objCurrentCulture);
                        // The cast truncates toward zero before the number becomes an SV4USER
                        // value, so 3.9 yields level 3. The new level is then logged.
                        _userLevel = (SV4USER)((int)dblValue);
                        DebugTrace.LogError(StrComponentName, "Userlevel " + _userLevel);
                        break;

                    case VAR_COUNTRYCODENEW:
                        // The code is parsed through a double and then rounded by Convert.ToInt32,
                        // which rounds halves to even: 1031.5 becomes 1032 and 1030.5 becomes
                        // 1030.
                        double dblCountryCode = Convert.ToDouble(vNewValue, _objCurrentCulture.NumberFormat);
                        int intNewCountryCode = Convert.ToInt32(dblCountryCode, _objCurrentCulture.NumberFormat);
                        // Only a real change of code rebuilds the culture. Notifying the same code
                        // again leaves the resource server and the listeners untouched.
                        if (_intCountrycode != intNewCountryCode) {
                            _intCountrycode = intNewCountryCode;
                            // The stored code and the resource server change first, and then the
                            // code is used as a culture identifier for a new CultureInfo. An
                            // unknown identifier throws at that point, leaving the new code and
                            // resource server in place while _objCurrentCulture still holds the
                            // old culture, and the exception reaches the outer catch.
                            _objResourseServer.SetCulture(_intCountrycode);
                            _objCurrentCulture = new CultureInfo(_intCountrycode);
                            // Listeners are raised only after _objCurrentCulture has been
                            // replaced. Values read earlier in this call were parsed with the old
                            // culture.
                            if (OnCultureChanged != null) {
                                var objCultureArgs = new CultureArgs(_intCountrycode);
                                OnCultureChanged(this, objCultureArgs);
                            }
                        }
                        break;



                    // Each of the four sensor limits is mirrored into its _TEMP counterpart. The
                    // sensor and fix-point cases below write these limit items, so when those
                    // changes are notified they end up here.
                    case VAR_LOW_SENSOR_LIMIT:
                        double low = Convert.ToDouble(vNewValue, _objCurrentCulture.NumberFormat);
                        _objDtgItems.PutItemValue(VAR_LOW_SENSOR_LIMIT_TEMP, low);
                        break;
                    case VAR_HIGH_SENSOR_LIMIT:
                        double high = Convert.ToDouble(vNewValue, _objCurrentCulture.NumberFormat);
                        _objDtgItems.PutItemValue(VAR_HIGH_SENSOR_LIMIT_TEMP, high);
                        break;

                    case VAR_LOW_SENSOR2_LIMIT:
                        double min = Convert.ToDouble(vNewValue, _objCurrentCulture.NumberFormat);
                        _objDtgItems.PutItemValue(VAR_LOW_SENSOR2_LIMIT_TEMP, min);
                        break;
                    case VAR_HIGH_SENSOR2_LIMIT:
                        double max = Convert.ToDouble(vNewValue, _objCurrentCulture.NumberFormat);
                        // Only the sensor-2 high limit checks the result of PutItemValue. A code
                        // other than GeneralCodes.OK is logged, and the case still ends normally.
                        GeneralCodes enumEC = _objDtgItems.PutItemValue(VAR_HIGH_SENSOR2_LIMIT_TEMP, max);
                        if (enumEC != GeneralCodes.OK) {
                            DebugTrace.LogError(StrComponentName, "Failed to put SVD_SECONDARY_SENSOR_HIGH_LIMIT");
                        }
                        break;

                    case VAR_DEVICE_ID_DISPLAY:
                      // The device ID is built from the lower-case hexadecimal form of
                      // MFR_DEVICE_TYPE, padded to at least two digits and placed after the fixed
                      // "0x1a" text. Type 5 gives "0x1a05" and type 60 gives "0x1a3c". A type of
                      // 256 or more gives three or more digits without truncation.
                      int intDeviceType = Convert.ToInt32(_objDtgItems.GetItemCurrentValue("MFR_DEVICE_TYPE"), _objCurrentCulture.NumberFormat);
                      string strDeviceType = intDeviceType.ToString("x", _objCurrentCulture);
                      if (strDeviceType.Length == 1) {
                          strDeviceType = "0" + strDeviceType;
                      }
                      // The result is written back into the same item that was notified, so the
                      // displayed ID is rebuilt each time that item changes.
                      _objDtgItems.PutItemValue(VAR_DEVICE_ID_DISPLAY, "0x1a" + strDeviceType);
                      break;


                    case VAR_DEVICEPROFILECODES:
                      // The profile code is read as an integer and written back into the same
                      // item. As a result, whatever type the item held is stored again as an int.
                      int intNewValue = Convert.ToInt32(_objDtgItems.GetItemCurrentValue(VAR_DEVICEPROFILECODES), _objCurrentCulture.NumberFormat);
                      string sKey = _objDtgItems.FncEnumFromDdm2String("AllDeviceProfileCodes");
                      DTGHelper.FncStringValFromEnmString(ref sKey, intNewValue);
                      _objDtgItems.PutItemValue(VAR_DEVICEPROFILECODES, intNewValue);
                        break;

                    case VAR_POLLADDRRES:
                        // The poll address is read with false as the second argument and copied
                        // into the private address item. The VAR_TAG case later copies that
                        // private item on into VAR_ADDRESS.
                        int nShadowValue = Convert.ToInt32(_objDtgItems.GetItemCurrentValue(VAR_POLLADDRRES, false), _objCurrentCulture.NumberFormat);
                        _objDtgItems.PutItemValue("&&private_PM&&Address", nShadowValue);
                        int nNewValue = Convert.ToInt32(_objDtgItems.GetItemCurrentValue("&&private_PM&&Address", false), _objCurrentCulture);
                        break;

                    case VAR_HARDW_REV_MAJOR:
                    case VAR_HARDW_REV_MINOR:
                        // Both hardware revision parts are re-read whichever one changed, so the
                        // combined string always holds the latest pair. Each part is formatted
                        // with the current culture and padded only if it is a single character:
                        // major 1 with minor 12 gives "01.12", and major 10 with minor 3 gives
                        // "10.03".
                        double dblHwRevMajor = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_HARDW_REV_MAJOR), _objCurrentCulture.NumberFormat);
                        double dblHwRevMinor = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_HARDW_REV_MINOR), _objCurrentCulture.NumberFormat);
                        string strHwRevMajor = dblHwRevMajor.ToString(_objCurrentCulture);
                        string strHwRevMinor = dblHwRevMinor.ToString(_objCurrentCulture);
                        if (strHwRevMajor.Length == 1) {
                            strHwRevMajor = "0" + strHwRevMajor;
                        }
                        if (strHwRevMinor.Length == 1) {
                            strHwRevMinor = "0" + strHwRevMinor;
                        }
                        string hardwareRev = strHwRevMajor + "." + strHwRevMinor;
                        _objDtgItems.PutItemValue("HARDWARE_REVISION", hardwareRev);
                        break;
                    case VAR_SOFTW_VER_MAJOR:
                    case VAR_SOFTW_VER_MINOR:
                    case VAR_SOFTW_VER_REV:
                        // The software version follows the same padding rule with three parts: 2,
                        // 0 and 15 give "02.00.15". A fractional part such as 1.5 is formatted by
                        // the culture as it is and, being longer than one character, is not
                        // padded.
                        double versMajor = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_SOFTW_VER_MAJOR), _objCurrentCulture.NumberFormat);
                        double versMinor = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_SOFTW_VER_MINOR), _objCurrentCulture.NumberFormat);
                        double versRev = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_SOFTW_VER_REV), _objCurrentCulture.NumberFormat);
                        string versionMajor = versMajor.ToString(_objCurrentCulture);
                        string versionMinor = versMinor.ToString(_objCurrentCulture);
                        string versionRev = versRev.ToString(_objCurrentCulture);
                        if (versionMajor.Length == 1) {
                            versionMajor = "0" + versionMajor;
                        }
                        if (versionMinor.Length == 1) {
                            versionMinor = "0" + versionMinor;
                        }
                        if (versionRev.Length == 1) {
                            versionRev = "0" + versionRev;
                        }
                        string versionRevision = versionMajor + "." + versionMinor + "." + versionRev;
                        _objDtgItems.PutItemValue("SOFTWARE_REVISION", versionRevision);
                        break;
                    case VAR_TAG:
                        // The tag is copied into the help tag only when the change did not come
                        // with STATE_INFO_FISIC_ITEM. The help-tag case below copies in the other
                        // direction and passes true instead of false as the first flag.
                        if ((lStateInfo & STATE_INFO_FISIC_ITEM) == 0) {
                            CopyStringsBetweenAppletItems(_objDtgItems.GetItemByName(VAR_TAG).ItemHandle, _objDtgItems.GetItemByName(VAR_HELPTAG).ItemHandle, false, true);
                        }
                        // Regardless of that flag, a tag change also refreshes VAR_ADDRESS from
                        // the private address item that the poll-address case fills.
                        double dblAddress = Convert.ToDouble(_objDtgItems.GetItemCurrentValue("&&private_PM&&Address"), _objCurrentCulture.NumberFormat);
                        _objDtgItems.PutItemValue(VAR_ADDRESS, dblAddress);
                        break;
                    case VAR_MAXUPDATEPERIODOBJDIS:
                        // Each display period goes through ConvertionMstoS and is cast to int,
                        // truncating toward zero, before it is stored in the matching non-display
                        // item. The three cases differ only in their pair of items.
                        _objDtgItems.PutItemValue(VAR_MAXUPDATEPERIODOBJ,
                          (int)ConvertionMstoS(false, 0, GetFloatObjectValue(VAR_MAXUPDATEPERIODOBJDIS, false)));
                        break;
                    case VAR_MAXUPDATEPERIODOBJDIS1:
                        _objDtgItems.PutItemValue(VAR_MAXUPDATEPERIODOBJ1,
                          (int)ConvertionMstoS(false, 0, GetFloatObjectValue(VAR_MAXUPDATEPERIODOBJDIS1, false)));
                        break;
                    case VAR_MAXUPDATEPERIODOBJDIS2:
                        _objDtgItems.PutItemValue(VAR_MAXUPDATEPERIODOBJ2,
                          (int)ConvertionMstoS(false, 0, GetFloatObjectValue(VAR_MAXUPDATEPERIODOBJDIS2, false)));
                        break;

                    case VAR_HELPTAG:
                        if (((lStateInfo & STATE_INFO_FISIC_ITEM) == 0) && ((lStateInfo & STATE_INFO_INITIAL) == 0)) {
                            CopyStringsBetweenAppletItems(_objDtgItems.GetItemByName(VAR_HELPTAG).ItemHandle, _objDtgItems.GetItemByName(VAR_TAG).ItemHandle, true, true);
                        }
                        break;
                    case VAR_HELPDESC:
                        // A help-description change is copied into the description only without
                        // STATE_INFO_FISIC_ITEM. A description change, handled next, is always
                        // copied into the help description.
                        if ((lStateInfo & STATE_INFO_FISIC_ITEM) == 0) {
                            CopyStringsBetweenAppletItems(_objDtgItems.GetItemByName(VAR_HELPDESC).ItemHandle, _objDtgItems.GetItemByName(VAR_DESC).ItemHandle, true, false);
                        }
                        break;
                    case VAR_DESC:
                        // The two description copies pass false as their last flag, whereas the
                        // two tag copies pass true.
                        CopyStringsBetweenAppletItems(_objDtgItems.GetItemByName(VAR_DESC).ItemHandle, _objDtgItems.GetItemByName(VAR_HELPDESC).ItemHandle, false, false);
                        break;
                    case VAR_WRITEPROTECTIONHART:
                        // The item is written back with its own value, as read with true as the
                        // second argument.
                        _objDtgItems.PutItemValue(VAR_WRITEPROTECTIONHART, _objDtgItems.GetItemCurrentValue(VAR_WRITEPROTECTIONHART, true));
                        break;

                    case VAR_SENSOR_1:
                    case VAR_SENSOR_2:
                        // Both sensor codes are rounded before use, whichever sensor changed, and
                        // are then handed to the lookups as integers.
                        double dblValue0 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_SENSOR_1), _objCurrentCulture.NumberFormat));
                        double dblValue1 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_SENSOR_2), _objCurrentCulture.NumberFormat));

                        // Records are removed from the download sequence only when sensor 1 has
                        // category MCoff and sensor 2, tested by measurement type rather than
                        // category, is MToff. Any category other than MCoff for sensor 1 adds
                        // them. Sensor 1 off with sensor 2 not off leaves the sequence as it is.
                        if (Constants.EnumMeasurementCategory.MCoff  == FncGetMeasurmentCategoryFromSensor(Convert.ToInt32(dblValue0, _objCurrentCulture.NumberFormat))) {
                          if (Constants.EnumMeasurementType.MToff == FncGetMeasurementType(Convert.ToInt32(dblValue1, _objCurrentCulture.NumberFormat))) {
                              RemoveRecordsFromDownloadSequence();
                          }
                        } else {
                            AddRecordsToDownloadSequence();
                        }

                        Constants.EnumMeasurementCategory enumMCFromSensor1 = FncGetMeasurmentCategoryFromSensor(Convert.ToInt32(dblValue0, _objCurrentCulture.NumberFormat));
                        Constants.EnumMeasurementCategory enumMCFromSensor2 = FncGetMeasurmentCategoryFromSensor(Convert.ToInt32(dblValue1, _objCurrentCulture.NumberFormat));

                        // get measurement type of sensor 1
                        if (enumMCFromSensor1 == Constants.EnumMeasurementCategory.MCfree) {
                            // A free category is resolved by passing the rounded output unit of
                            // the same sensor through the same category lookup used for sensor
                            // codes. The sensor-2 block below does the same with VAR_OUTPUT_2.
                            double dblIOutput0 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_OUTPUT_1), _objCurrentCulture.NumberFormat));
                            enumMCFromSensor1 = FncGetMeasurmentCategoryFromSensor(Convert.ToInt32(dblIOutput0, _objCurrentCulture.NumberFormat));
                        }
                        // get measurement type of sensor 2
                        if (enumMCFromSensor2 == Constants.EnumMeasurementCategory.MCfree) {
                            double dblIOutput0 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_OUTPUT_2), _objCurrentCulture.NumberFormat));
                            enumMCFromSensor2 = FncGetMeasurmentCategoryFromSensor(Convert.ToInt32(dblIOutput0, _objCurrentCulture.NumberFormat));
                        }

                        // if measurement types are equal allow all variables
                        if (enumMCFromSensor1 == enumMCFromSensor2) {
                            // Equal categories enable all device variables and drift detection.
                            // Unequal categories disable drift detection and give single-sensor
                            // variables, or sensor-1 variables only when sensor 2 is MCoff. For
                            // example, with sensor 2 off and sensor 1 in any other category,
                            // AllowOnlySensor1Vars runs, while both sensors off count as equal.
                            AllowAllDevVars();
                            AllowDriftDetection = true;
                        } else if ((enumMCFromSensor1 != enumMCFromSensor2) && (enumMCFromSensor2 != Constants.EnumMeasurementCategory.MCoff)) {
                            AllowOnlySingleVars();
                            AllowDriftDetection = false;
                        } else {
                            AllowOnlySensor1Vars();
                            AllowDriftDetection = false;
                        }

                        // From here on the work concerns the sensor whose item changed.
                        // sSensorVariable names it and chooses between the paired items of sensor
                        // 1 and sensor 2.
                        string sSensorVariable;
                        if (objItem.ItemName == VAR_SENSOR_1) {
                            sSensorVariable = VAR_SENSOR_1;
                        } else {
                            sSensorVariable = VAR_SENSOR_2;
                        }

                        // dblValue0 is reused for the changed sensor's code. The field
                        // _dblSensorTypeTmp keeps that code, and the measurement-type switch below
                        // is taken on it.
                        dblValue0 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(sSensorVariable), _objCurrentCulture.NumberFormat));
                        _dblSensorTypeTmp = dblValue0;

                        // External CJC for sensor 2 is decided only when sensor 1 changed. An
                        // invalid category allows it, and a valid non-free type forbids it. A free
                        // type allows it only when output 1's unit maps to MCinvalid.
                        if (sSensorVariable == VAR_SENSOR_1) {
                        // get measurement type of sensor 1
                            if (Constants.EnumMeasurementCategory.MCinvalid != FncGetMeasurmentCategoryFromSensor(Convert.ToInt32(dblValue0, _objCurrentCulture.NumberFormat))) {
                                if (Constants.EnumMeasurementType.MTfree == FncGetMeasurementType(Convert.ToInt32(dblValue0, _objCurrentCulture.NumberFormat))) {
                                    double dblIOutput0 = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_OUTPUT_1), _objCurrentCulture.NumberFormat);
                                    if (Constants.EnumMeasurementCategory.MCinvalid == FncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(dblIOutput0, _objCurrentCulture.NumberFormat))) {
                                        AllowSensor2ExternalCJC();
                                    } else {
                                        ForbidSensor2ExternalCJC();
                                    }
                                } else {
                                    ForbidSensor2ExternalCJC();
                                }
                            } else {
                                AllowSensor2ExternalCJC();
                            }
                        }


                        // The limit unit for the changed sensor's code is fetched now and written
                        // into the sensor unit items at the end of this case.
                        double dblSensorLimitUnit = FncGetSensorLimitUnit(Convert.ToInt32(dblValue0, _objCurrentCulture.NumberFormat));
                        // get old variable
                        _dblOldSensorType = Math.Round(Convert.ToDouble(_objDtgItems.GetItemOldValue(sSensorVariable), _objCurrentCulture.NumberFormat));
                        enumMCFromSensor1 = FncGetMeasurmentCategoryFromSensor(Convert.ToInt32(dblValue0, _objCurrentCulture.NumberFormat));
                        if (enumMCFromSensor1 == Constants.EnumMeasurementCategory.MCfree) {
                            int intOutputUnit1 = Convert.ToInt32(_objDtgItems.GetItemCurrentValue(VAR_OUTPUT_1), _objCurrentCulture.NumberFormat);
                            enumMCFromSensor1 = FncGetMeasurmentCategoryFromSensorFromUnit(intOutputUnit1);
                        }
                        // get old measurement type
                        enumMCFromSensor2 = FncGetMeasurmentCategoryFromSensor(Convert.ToInt32(_dblOldSensorType, _objCurrentCulture.NumberFormat));
                        if (enumMCFromSensor2 == Constants.EnumMeasurementCategory.MCfree) {
                            int intOutputUnit1 = Convert.ToInt32(_objDtgItems.GetItemCurrentValue(VAR_OUTPUT_1), _objCurrentCulture.NumberFormat);
                            enumMCFromSensor2 = FncGetMeasurmentCategoryFromSensorFromUnit(intOutputUnit1);
                        }
                      // select allowed selectable ranges for the new sensor
                        switch (FncGetMeasurementType(Convert.ToInt32(_dblSensorTypeTmp, _objCurrentCulture.NumberFormat))) {
                            case Constants.EnumMeasurementType.MTresistor:
                                // For a resistor, the wire count decides sensor 2. When sensor 1
                                // changed, 2 or 3 wires allow both resistor and voltage, and any
                                // other count allows voltage only. When sensor 2 changed, 2 or 3
                                // wires select the matching wiring, and any other count leaves the
                                // wiring as it was.
                                _objDtgItems.PutItemValue((sSensorVariable == VAR_SENSOR_1) ? 
                                                           VAR_MEASTYPERUI1 : 
                                                           VAR_MEASTYPERUI2, 0);
                                AllowSensor1WireAll();

                                // second sensor
                                dblValue1 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_WIRENUMBER), _objCurrentCulture.NumberFormat));
                                if (sSensorVariable == VAR_SENSOR_1) {
                                    // Allow Resistor and Voltage for the second sensor
                                    if ((dblValue1 == 2) || (dblValue1 == 3)) {
                                        AllowResistorForSensor2();
                                        AllowVoltageForSensor2();
                                    } else {
                                        AllowVoltageForSensor2();
                                        ForbidResistorsForSensor2();
                                    }
                                } else if (sSensorVariable == VAR_SENSOR_2) {
                                    if (dblValue1 == 2) {
                                        AllowSensor2Wire2();
                                    } else if (dblValue1 == 3) {
                                        AllowSensor2Wire3();
                                    }
                                }
                                break;
                            case Constants.EnumMeasurementType.MTvoltage:
                            // Voltage opens all wiring for sensor 2 before the type code is
                            // written. A new sensor 1 then limits sensor 2 to voltage, and a new
                            // sensor 2 repeats the all-wiring call.
                            AllowSensor2WireAll();
                            if (sSensorVariable == VAR_SENSOR_1) {
                              _objDtgItems.PutItemValue(VAR_MEASTYPERUI1, 1);
                            } else {
                              _objDtgItems.PutItemValue(VAR_MEASTYPERUI2, 1);
                            }
                            if (sSensorVariable == VAR_SENSOR_1) {
                                    AllowVoltageForSensor2();
                                    ForbidResistorsForSensor2();
                                } else if (sSensorVariable == VAR_SENSOR_2) {
                                    AllowSensor2WireAll();
                                }
                            break;
                            case Constants.EnumMeasurementType.MTcombi:
                                // Combi fixes sensor 1 to four-wire wiring. When sensor 1 changed,
                                // sensor 2 loses its resistor, voltage and free-style choices and
                                // the wire count is forced to 4. When that write is notified, it
                                // reaches the VAR_WIRENUMBER case.
                                AllowSensor1Wire4();
                                if (sSensorVariable == VAR_SENSOR_1) {
                                    _objDtgItems.PutItemValue(VAR_MEASTYPERUI1, 2);
                                } else {
                                    _objDtgItems.PutItemValue(VAR_MEASTYPERUI2, 2);
                                }
                                if (sSensorVariable == VAR_SENSOR_1) {
                                    ForbidResistorsForSensor2();
                                    ForbidVoltageForSensor2();
                                    ForbidFreeStyleForSensor2();
                                    AllowSensor2WireAll();
                                    _objDtgItems.PutItemValue(VAR_WIRENUMBER, 4);
                                }
                                break;
                            case Constants.EnumMeasurementType.MTlinear:
                                // Linear treats sensor 2 the same way as voltage does, but it also
                                // opens all wiring for sensor 1.
                                if (sSensorVariable == VAR_SENSOR_1) {
                                    _objDtgItems.PutItemValue(VAR_MEASTYPERUI1, 4);
                                } else {
                                    _objDtgItems.PutItemValue(VAR_MEASTYPERUI2, 4);
                                }
                                AllowSensor1WireAll();
                                if (sSensorVariable == VAR_SENSOR_1) {
                                    AllowVoltageForSensor2();
                                    ForbidResistorsForSensor2();
                                } else if (sSensorVariable == VAR_SENSOR_2) {
                                    AllowSensor2WireAll();
                                }
                                break;
                            case Constants.EnumMeasurementType.MToff:
                                // Off only widens the wiring for sensor 2, and only when sensor 1
                                // changed.
                                if (sSensorVariable == VAR_SENSOR_1) {
                                    _objDtgItems.PutItemValue(VAR_MEASTYPERUI1, 5);
                                } else {
                                    _objDtgItems.PutItemValue(VAR_MEASTYPERUI2, 5);
                                }
                                if (sSensorVariable == VAR_SENSOR_1) {
                                    AllowSensor2WireAll();
                                }
                                break;
                            case Constants.EnumMeasurementType.MTfree:
                                if (sSensorVariable == VAR_SENSOR_1) {
                                    _objDtgItems.PutItemValue(VAR_MEASTYPERUI1, 3);
                                } else {
                                    _objDtgItems.PutItemValue(VAR_MEASTYPERUI2, 3);
                                }
                                // get free style sensor from sensor 2
                                dblValue0 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_INPUT_1), _objCurrentCulture.NumberFormat));
                                dblValue1 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_WIRENUMBER), _objCurrentCulture.NumberFormat));

                                // allow composition for the second sensor
                                if (sSensorVariable == VAR_SENSOR_1) {
                                    // For a new sensor 1, an input unit of 36 or four wires keeps
                                    // sensor 2 to voltage, and otherwise resistor is allowed as
                                    // well. For a new sensor 2, input 36 opens all wiring and two
                                    // wires choose two-wire wiring. Any other count, including 4,
                                    // chooses three-wire wiring.
                                    AllowSensor2WireAll();
                                    // Allow Resistor and Voltage for the second sensor
                                    if (dblValue0 == 36 || dblValue1 == 4) {
                                        AllowVoltageForSensor2();
                                        ForbidResistorsForSensor2();
                                    } else {
                                        AllowVoltageForSensor2();
                                        AllowResistorForSensor2();
                                    }
                                } else if (sSensorVariable == VAR_SENSOR_2) {
                                    if (dblValue0 == 36) {
                                        AllowSensor2WireAll();
                                    } else if (dblValue1 == 2) {
                                        AllowSensor2Wire2();
                                    } else {
                                        AllowSensor2Wire3();
                                    }
                                }
                                break;
                            default:
                                break;
                        }

                        enumMCFromSensor1 = FncGetMeasurmentCategoryFromSensor(Convert.ToInt32(dblValue0, _objCurrentCulture.NumberFormat));
                        enumMCFromSensor2 = FncGetMeasurmentCategoryFromSensor(Convert.ToInt32(dblValue1, _objCurrentCulture.NumberFormat));

                        // Get sensor
                        double dblPrimarySensor = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_SENSOR_1), _objCurrentCulture.NumberFormat));
                        double dblSecondarySensor = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_SENSOR_2), _objCurrentCulture.NumberFormat));

                        // set low and high limit and minspan
                        if (objItem.ItemName == VAR_SENSOR_1) {
                            // Only the changed sensor's low, high and minimum-span limits are
                            // refreshed. Sensor 1 uses the FncGetSensor lookups and sensor 2 uses
                            // the FncGetSensor2 lookups, each given the sensor's rounded code.
                            double dblPrimarySensorLow = FncGetSensorLowLimit(Convert.ToInt32(dblPrimarySensor, _objCurrentCulture.NumberFormat));
                            double dblPrimarySensorHigh = FncGetSensorHighLimit(Convert.ToInt32(dblPrimarySensor, _objCurrentCulture.NumberFormat));
                            double dblPrimarySensorMinSpan = FncGetSensorMinSpan(Convert.ToInt32(dblPrimarySensor, _objCurrentCulture.NumberFormat));
                            _objDtgItems.PutItemValue(VAR_LOW_SENSOR_LIMIT, dblPrimarySensorLow);
                            _objDtgItems.PutItemValue(VAR_HIGH_SENSOR_LIMIT, dblPrimarySensorHigh);
                            _objDtgItems.PutItemValue(VAR_MINSPAN_SENSOR_LIMIT, dblPrimarySensorMinSpan);
                        } else if (objItem.ItemName == VAR_SENSOR_2) {
                            double dblSecondarySensorLow = FncGetSensor2LowLimit(Convert.ToInt32(dblSecondarySensor, _objCurrentCulture.NumberFormat));
                            double dblSecondarySensorHigh = FncGetSensor2HighLimit(Convert.ToInt32(dblSecondarySensor, _objCurrentCulture.NumberFormat));
                            double dblSecondarySensorMinSpan = FncGetSensor2MinSpan(Convert.ToInt32(dblSecondarySensor, _objCurrentCulture.NumberFormat));
                            _objDtgItems.PutItemValue(VAR_LOW_SENSOR2_LIMIT, dblSecondarySensorLow);
                            _objDtgItems.PutItemValue(VAR_HIGH_SENSOR2_LIMIT, dblSecondarySensorHigh);
                            _objDtgItems.PutItemValue(VAR_MINSPAN_SENSOR2_LIMIT, dblSecondarySensorMinSpan);
                        }


                        // Set primary sensor unit
                        if (objItem.ItemName == VAR_SENSOR_1) {
                            // For sensor 1 the unit written is normally the limit unit fetched
                            // above. Only when both that unit and VAR_PRIMARYUNITS map to
                            // MCinvalid is the primary unit written instead, converted to UInt32.
                            // Sensor 2 always gets its limit unit in VAR_HIGH_SENSOR_UNIT.
                            if (Constants.EnumMeasurementCategory.MCinvalid == FncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(dblSensorLimitUnit, _objCurrentCulture.NumberFormat))) {
                                if (Constants.EnumMeasurementCategory.MCinvalid == FncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(_objDtgItems.GetItemCurrentValue(VAR_PRIMARYUNITS)))) {
                                    _objDtgItems.PutItemValue(VAR_LOW_SENSOR_UNIT, Convert.ToUInt32(_objDtgItems.GetItemCurrentValue(VAR_PRIMARYUNITS)));
                                } else {
                                    _objDtgItems.PutItemValue(VAR_LOW_SENSOR_UNIT, dblSensorLimitUnit);
                                }
                            } else {
                                _objDtgItems.PutItemValue(VAR_LOW_SENSOR_UNIT, dblSensorLimitUnit);
                            }
                        }
                        // Set secondary sensor unit
                        else if (objItem.ItemName == VAR_SENSOR_2) {
                            _objDtgItems.PutItemValue(VAR_HIGH_SENSOR_UNIT, dblSensorLimitUnit);
                        }
                        break;

                    case VAR_SENSOR2FREESTYL:
                        // A change of the sensor-2 free style first reopens all wiring, voltage
                        // and resistor choices and then narrows them by wire count. Counts of 2 or
                        // 3 select that wiring, and any other count removes resistors and keeps
                        // all wiring.
                        AllowSensor2WireAll();
                        AllowVoltageForSensor2();
                        AllowResistorForSensor2();
                        dblValue1 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_WIRENUMBER), _objCurrentCulture.NumberFormat));
                        if (dblValue1 == 2) {
                            AllowSensor2Wire2();
                        } else if (dblValue1 == 3) {
                            AllowSensor2Wire3();
                        } else {
                            ForbidResistorsForSensor2();
                            AllowSensor2WireAll();
                        }
                        break;
                    case VAR_WIRENUMBER:
                        // The wire count matters here only when sensor 1 has the free type, and
                        // for any other type the case changes nothing. Four wires keep sensor 2 to
                        // voltage with all wiring, and three allow voltage and resistor with
                        // three-wire wiring. Any other count, such as 2, allows both with two-wire
                        // wiring.
                        dblValue0 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_SENSOR_1), _objCurrentCulture.NumberFormat));

                        // get measurementtype
                        if (Constants.EnumMeasurementType.MTfree == FncGetMeasurementType(Convert.ToInt32(dblValue0, _objCurrentCulture.NumberFormat))) {
                            double dblWireNumber = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_WIRENUMBER), _objCurrentCulture.NumberFormat));
                            if (dblWireNumber == 4) {
                                AllowSensor2WireAll();
                                AllowVoltageForSensor2();
                                ForbidResistorsForSensor2();
                            } else if (dblWireNumber == 3) {
                                AllowSensor2Wire3();
                                AllowVoltageForSensor2();
                                AllowResistorForSensor2();
                            } else {
                                AllowSensor2Wire2();
                                AllowVoltageForSensor2();
                                AllowResistorForSensor2();
                            }
                        }
                        break;
                    // stores actual units of sensor 1
                    case VAR_INPUT_1:
                        // check value of sensor2
                        double dblInputUnit2 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_INPUT_2), _objCurrentCulture.NumberFormat));
                        if (dblInputUnit2 != Convert.ToDouble(vNewValue, _objCurrentCulture.NumberFormat)) {
                            _objDtgItems.PutItemValue(VAR_INPUT_2, vNewValue);
                        }
                        dblValue0 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_SENSOR_1), _objCurrentCulture.NumberFormat));
                        // A sensor 1 code of 0 ends the case after the mirroring step, before any
                        // choices change.
                        if (dblValue0 == 0) {
                            break;
                        }

                        dblValue1 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_WIRENUMBER), _objCurrentCulture.NumberFormat));
                        // allow free style
                        if (IsVoltage(VAR_MEASTYPERUI1) && IsResUnit((double)vNewValue)) {
                            ForbidFreeStyleForSensor2();
                        } else if (IsResistor(VAR_MEASTYPERUI1) && IsResUnit((double)vNewValue) && dblValue1 == 4) {
                            ForbidFreeStyleForSensor2();
                        } else if (dblValue0 == 253) {
                            ForbidFreeStyleForSensor2();
                        } else {
                            AllowFreeStyleForSensor2();
                        }

                        // Input values 36 and 37 change the sensor-2 choices only while sensor 1
                        // has a code from 244 to 248, or, for 37, while either MEASTYPERUI item is
                        // free style. With code 246, input 36 allows voltage only with all wiring.
                        // Input 37 with code 246 and two wires allows voltage and resistor with
                        // two-wire wiring.
                        if (((double)vNewValue == 36) && (dblValue0 >= 244) && (dblValue0 <= 248)) {
                            AllowVoltageForSensor2();
                            ForbidResistorsForSensor2();
                            AllowSensor2WireAll();
                        } else if (((double)vNewValue == 37) && (dblValue0 >= 244) && (dblValue0 <= 248)) {
                            AllowVoltageForSensor2();
                            AllowResistorForSensor2();
                            dblValue1 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_WIRENUMBER), _objCurrentCulture.NumberFormat));
                            if (dblValue1 == 2) {
                                AllowSensor2Wire2();
                            } else if (dblValue1 == 3) {
                                AllowSensor2Wire3();
                            } else {
                                ForbidResistorsForSensor2();
                                AllowSensor2WireAll();
                            }
                        } else if (((((double)vNewValue == 37) && (IsFreeStyle(VAR_MEASTYPERUI1)))) || ((((double)vNewValue == 37) && (IsFreeStyle(VAR_MEASTYPERUI2))))) {
                          // For input 37 with free style, four wires also forbid free style and
                          // resistors, while any count other than 2, 3 or 4 leaves the choices
                          // unchanged.
                          dblValue1 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_WIRENUMBER), _objCurrentCulture.NumberFormat));
                          if (dblValue1 == 2) {
                            AllowSensor2Wire2();
                          } else if (dblValue1 == 3) {
                            AllowSensor2Wire3();
                          } else if (dblValue1 == 4) {
                            ForbidFreeStyleForSensor2();
                            ForbidResistorsForSensor2();
                            AllowSensor2WireAll();
                          }
                        }
                        break;
                    // stores actual units of sensor 2
                    case VAR_INPUT_2:
                        // check value of sensor 1
                        double dblInputUnit1 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_INPUT_1), _objCurrentCulture.NumberFormat));
                        // if sensor 1 does not equal sensor 2
                        if (dblInputUnit1 != Convert.ToDouble(vNewValue, _objCurrentCulture.NumberFormat)) {
                            // put sensor 2 units in sensor 1
                            _objDtgItems.PutItemValue(VAR_INPUT_1, vNewValue);
                        }
                        // As with input 1, a sensor 1 code of 0 ends the case. Otherwise, when
                        // sensor 1 has the free type, external CJC for sensor 2 is allowed exactly
                        // when output 1's unit maps to MCinvalid.
                        dblValue0 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_SENSOR_1), _objCurrentCulture.NumberFormat));
                        if (dblValue0 == 0) {
                            break;
                        }
                        // get wirenumber
                        dblValue1 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_WIRENUMBER), _objCurrentCulture.NumberFormat));
                        // get freestyle sensor
                        if (Constants.EnumMeasurementType.MTfree == FncGetMeasurementType(Convert.ToInt32(dblValue0, _objCurrentCulture.NumberFormat))) {
                            double dblOutputUnit1 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_OUTPUT_1), _objCurrentCulture.NumberFormat));
                            if (Constants.EnumMeasurementCategory.MCinvalid == FncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(dblOutputUnit1, _objCurrentCulture.NumberFormat))) {
                                AllowSensor2ExternalCJC();
                            } else {
                                ForbidSensor2ExternalCJC();
                            }
                        }
                        break;
                    // stores actual units of sensor 1
                    case VAR_OUTPUT_1:
                        // check value of sensor2
                        double dblPrimaryUnit1 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_OUTPUT_1), _objCurrentCulture.NumberFormat));
                        double dblSecondaryUnits1 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_OUTPUT_2), _objCurrentCulture.NumberFormat));
                        // if sensor 1 does not equal sensor 2
                        if (dblSecondaryUnits1 != dblPrimaryUnit1) {
                            // put sensor 1 units in sensor 2
                            _objDtgItems.PutItemValue(VAR_OUTPUT_2, dblPrimaryUnit1);
                        }
                        // get sensor1
                        dblValue0 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_SENSOR_1), _objCurrentCulture.NumberFormat));
                        // select free style CJC sensor
                        if (Constants.EnumMeasurementType.MTfree == FncGetMeasurementType(Convert.ToInt32(dblValue0, _objCurrentCulture.NumberFormat))) {
                            if (Constants.EnumMeasurementCategory.MCinvalid == FncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(dblPrimaryUnit1, _objCurrentCulture.NumberFormat))) {
                                AllowSensor2ExternalCJC();
                            } else {
                                ForbidSensor2ExternalCJC();
                            }
                        }

                        // get measurement type of sensor 1
                        enumMCFromSensor1 = FncGetMeasurmentCategoryFromSensor(Convert.ToInt32(dblValue0, _objCurrentCulture.NumberFormat));
                        // A free sensor takes the output unit as its unit item, the low unit for
                        // sensor 1 and the high unit for sensor 2, and takes its category from
                        // that unit. The final choice matches the sensor case without touching
                        // drift detection: equal categories allow all variables, sensor 2 off
                        // allows sensor 1 only, and anything else gives single variables.
                        if (enumMCFromSensor1 == Constants.EnumMeasurementCategory.MCfree) {
                            _objDtgItems.PutItemValue(VAR_LOW_SENSOR_UNIT, dblPrimaryUnit1);
                            enumMCFromSensor1 = FncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(dblPrimaryUnit1, _objCurrentCulture.NumberFormat));
                        }

                        // get measurement type of sensor 2
                        dblValue1 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_SENSOR_2), _objCurrentCulture.NumberFormat));
                        enumMCFromSensor2 = FncGetMeasurmentCategoryFromSensor(Convert.ToInt32(dblValue1, _objCurrentCulture.NumberFormat));
                        if (enumMCFromSensor2 == Constants.EnumMeasurementCategory.MCfree) {
                            _objDtgItems.PutItemValue(VAR_HIGH_SENSOR_UNIT, dblPrimaryUnit1);
                            enumMCFromSensor2 = FncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(dblPrimaryUnit1, _objCurrentCulture.NumberFormat));
                        }
                        // if measurement types are equal allow all variables
                        if (enumMCFromSensor1 == enumMCFromSensor2) {
                            AllowAllDevVars();
                        } else if (enumMCFromSensor2 == Constants.EnumMeasurementCategory.MCoff) {
                            AllowOnlySensor1Vars();
                        } else {
                            AllowOnlySingleVars();
                        }
                        break;
                    // stores actual units of sensor 2
                    case VAR_OUTPUT_2:
                        // check value of sensor 1
                        double dblOutputUnits2 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_OUTPUT_2), _objCurrentCulture.NumberFormat));
                        // Output 2 is mirrored into output 1, and the output-1 logic is then
                        // repeated with output 2's rounded value.
                        double dblOutputUnits1 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_OUTPUT_1), _objCurrentCulture.NumberFormat));
                        // if sensor 2 does not equal sensor 1
                        if (dblOutputUnits1 != dblOutputUnits2) {
                            // put sensor 2 units to sensor 1
                            _objDtgItems.PutItemValue(VAR_OUTPUT_1, dblOutputUnits2);
                        }
                        // get sensor1 value
                        dblValue0 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_SENSOR_1), _objCurrentCulture.NumberFormat));
                        // get freestyle CJC
                        if (Constants.EnumMeasurementType.MTfree == FncGetMeasurementType(Convert.ToInt32(dblValue0, _objCurrentCulture.NumberFormat))) {
                            if (Constants.EnumMeasurementCategory.MCinvalid == FncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(dblOutputUnits2, _objCurrentCulture.NumberFormat))) {
                                AllowSensor2ExternalCJC();
                            } else {
                                ForbidSensor2ExternalCJC();
                            }
                        }
                        // get measurement type of sensor 1
                        enumMCFromSensor1 = FncGetMeasurmentCategoryFromSensor(Convert.ToInt32(dblValue0, _objCurrentCulture.NumberFormat));
                        if (enumMCFromSensor1 == Constants.EnumMeasurementCategory.MCfree) {
                            _objDtgItems.PutItemValue(VAR_LOW_SENSOR_UNIT, dblOutputUnits2);
                            enumMCFromSensor1 = FncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(dblOutputUnits2, _objCurrentCulture.NumberFormat));
                        }

                        // get measurement type of sensor 2
                        double dblSensor2Type = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_SENSOR_2), _objCurrentCulture.NumberFormat));
                        enumMCFromSensor2 = FncGetMeasurmentCategoryFromSensor(Convert.ToInt32(dblSensor2Type, _objCurrentCulture.NumberFormat));
                        if (enumMCFromSensor2 == Constants.EnumMeasurementCategory.MCfree) {
                            _objDtgItems.PutItemValue(VAR_HIGH_SENSOR_UNIT, dblOutputUnits2);
                            enumMCFromSensor2 = FncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(dblOutputUnits2, _objCurrentCulture.NumberFormat));
                        }
                        // if measurement types are equal allow all variables
                        if (enumMCFromSensor1 == enumMCFromSensor2) {
                            AllowAllDevVars();
                        } else if (enumMCFromSensor2 == Constants.EnumMeasurementCategory.MCoff) {
                            AllowOnlySensor1Vars();
                        } else {
                            AllowOnlySingleVars();
                        }
                        break;
                    case VAR_FIXPOINT0_VALUE0_Y:
                    case VAR_FIXPOINT0_VALUE31_Y:
                    case VAR_FIXPOINT1_VALUE0_Y:
                    case VAR_FIXPOINT1_VALUE31_Y:
                    case VAR_FIXPOINT2_VALUE0_Y:
                    case VAR_FIXPOINT2_VALUE31_Y:
                    case VAR_FIXPOINT3_VALUE0_Y:
                    case VAR_FIXPOINT3_VALUE31_Y:
                    case VAR_FIXPOINT4_VALUE0_Y:
                    case VAR_FIXPOINT4_VALUE31_Y:
                        // The + binds tighter than &, so lStateInfo is tested against the sum of
                        // the two flags. With distinct single-bit flags, either one being set
                        // skips the case.
                        if ((lStateInfo & STATE_INFO_INITIAL + STATE_INFO_WRITE) > 0) {
                            break;
                        }
                        double dblIndex = 0;
                        // The item name picks an index from 0 to 4, and limits are refreshed only
                        // for a sensor whose code is 244 plus that index. For example, a change to
                        // VAR_FIXPOINT2_VALUE31_Y matches code 246. Any name not matched by the
                        // first four tests falls to index 4.
                        if (objItem.ItemName == VAR_FIXPOINT0_VALUE0_Y || objItem.ItemName == VAR_FIXPOINT0_VALUE31_Y) {
                            dblIndex = 0;
                        } else if (objItem.ItemName == VAR_FIXPOINT1_VALUE0_Y || objItem.ItemName == VAR_FIXPOINT1_VALUE31_Y) {
                            dblIndex = 1;
                        } else if (objItem.ItemName == VAR_FIXPOINT2_VALUE0_Y || objItem.ItemName == VAR_FIXPOINT2_VALUE31_Y) {
                            dblIndex = 2;
                        } else if (objItem.ItemName == VAR_FIXPOINT3_VALUE0_Y || objItem.ItemName == VAR_FIXPOINT3_VALUE31_Y) {
                            dblIndex = 3;
                        } else {
                            dblIndex = 4;
                        }
                        double actSensorType1 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_SENSOR_1), _objCurrentCulture.NumberFormat));
                        // Sensor 1 takes precedence when both sensors use the matching code: its
                        // limits are refreshed and the case ends without checking sensor 2.
                        if (actSensorType1 == (244 + dblIndex)) {
                            _objDtgItems.PutItemValue(VAR_LOW_SENSOR_LIMIT, FncGetSensorLowLimit(Convert.ToInt32(actSensorType1, _objCurrentCulture.NumberFormat)));
                            _objDtgItems.PutItemValue(VAR_HIGH_SENSOR_LIMIT, FncGetSensorHighLimit(Convert.ToInt32(actSensorType1, _objCurrentCulture.NumberFormat)));
                            _objDtgItems.PutItemValue(VAR_MINSPAN_SENSOR_LIMIT, FncGetSensorMinSpan(Convert.ToInt32(actSensorType1, _objCurrentCulture.NumberFormat)));
                            break;
                        }
                        double actSensorType2 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_SENSOR_2), _objCurrentCulture.NumberFormat));
                        if (actSensorType2 == (244 + dblIndex)) {
                            _objDtgItems.PutItemValue(VAR_LOW_SENSOR2_LIMIT, FncGetSensorLowLimit(Convert.ToInt32(actSensorType2, _objCurrentCulture.NumberFormat)));
                            _objDtgItems.PutItemValue(VAR_HIGH_SENSOR2_LIMIT, FncGetSensorHighLimit(Convert.ToInt32(actSensorType2, _objCurrentCulture.NumberFormat)));
                            _objDtgItems.PutItemValue(VAR_MINSPAN_SENSOR2_LIMIT, FncGetSensorMinSpan(Convert.ToInt32(actSensorType2, _objCurrentCulture.NumberFormat)));
                        }
                        break;
                    case VAR_PRIMARYUNITS:
                        // The range-unit sync and the bounds recalculation run only when neither
                        // STATE_INFO_READ nor STATE_INFO_WRITE is set. The + again binds tighter
                        // than &.
                        if ((lStateInfo & STATE_INFO_READ + STATE_INFO_WRITE) == 0) {
                            double primary0 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_PRIMARYUNITS), _objCurrentCulture.NumberFormat));
                            double rangePrimary = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_PRIMARYRANGEUNIT), _objCurrentCulture.NumberFormat));

                            if (primary0 != rangePrimary) {
                                // The range unit follows the primary unit whenever their rounded
                                // values differ.
                                _objDtgItems.PutItemValue(VAR_PRIMARYRANGEUNIT, primary0);
                            }

                            // Bounds are recalculated only when STATE_INFO_OLD_VAL is set, and
                            // they go from the old rounded unit to the new one. A change from unit
                            // 32 to 33 calls FncRecalculateBounds(32, 33).
                            if ((lStateInfo & STATE_INFO_OLD_VAL) > 0) {
                                double primaryUnitsOld = Math.Round(Convert.ToDouble(_objDtgItems.GetItemOldValue(VAR_PRIMARYUNITS), _objCurrentCulture.NumberFormat));
                                FncRecalculateBounds(Convert.ToInt32(primaryUnitsOld, _objCurrentCulture.NumberFormat), Convert.ToInt32(primary0, _objCurrentCulture.NumberFormat));
                            }
                        }
                        // The test is true when the FISIC flag bit is clear. A positive primary
                        // unit then sets VAR_DLUNIT to that unit when IsResUnit or IsVolUnit
                        // accepts it, and to DD_CUSTOM_UNIT otherwise. A unit of 0 or below leaves
                        // VAR_DLUNIT untouched.
                        if ((lStateInfo & STATE_INFO_FISIC_ITEM) <= 0) {
                            double dblPrimaryUnitsVar = Math.Round(Convert.ToDouble( _objDtgItems.GetItemCurrentValue(VAR_PRIMARYUNITS), _objCurrentCulture.NumberFormat));
                            if (dblPrimaryUnitsVar > 0) {
                                if (IsResUnit((double)vNewValue) || IsVolUnit((double)vNewValue)) {
                                    _objDtgItems.PutItemValue(VAR_DLUNIT, vNewValue);
                                } else {
                                    _objDtgItems.PutItemValue(VAR_DLUNIT, DD_CUSTOM_UNIT);
                                }
                            }
                        }

                        dblValue0 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_SENSOR_1), _objCurrentCulture.NumberFormat));
                        dblValue1 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_SENSOR_2), _objCurrentCulture.NumberFormat));
                        Constants.EnumMeasurementCategory measCat1 = FncGetMeasurmentCategoryFromSensor(Convert.ToInt32(dblValue0, _objCurrentCulture.NumberFormat));
                        Constants.EnumMeasurementCategory measCat2 = FncGetMeasurmentCategoryFromSensor(Convert.ToInt32(dblValue1, _objCurrentCulture.NumberFormat));
                        double actTypeSensor1 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_SENSOR_1), _objCurrentCulture.NumberFormat));
                        double actTypeSensor2 = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_SENSOR_2), _objCurrentCulture.NumberFormat));
                        // When both sensors share a category, both limit sets are refreshed
                        // through the FncGetSensor lookups, each with its own sensor's code.
                        // UpdateSensorUnits then rebuilds the unit items, unless the change
                        // carries FISIC or WRITE, in which case only the low sensor unit takes the
                        // new value.
                        if (measCat1 == measCat2) {
                            double lowSensor0 = FncGetSensorLowLimit(Convert.ToInt32(actTypeSensor1, _objCurrentCulture.NumberFormat));
                            double highSensor0 = FncGetSensorHighLimit(Convert.ToInt32(actTypeSensor1, _objCurrentCulture.NumberFormat));
                            double minSpanSensor0 = FncGetSensorMinSpan(Convert.ToInt32(actTypeSensor1, _objCurrentCulture.NumberFormat));
                            _objDtgItems.PutItemValue(VAR_LOW_SENSOR_LIMIT, lowSensor0);
                            _objDtgItems.PutItemValue(VAR_HIGH_SENSOR_LIMIT, highSensor0);
                            _objDtgItems.PutItemValue(VAR_MINSPAN_SENSOR_LIMIT, minSpanSensor0);

                            double dblLowerLimit1 = FncGetSensorLowLimit(Convert.ToInt32(actTypeSensor2, _objCurrentCulture.NumberFormat));
                            double dblUpperLimit1 = FncGetSensorHighLimit(Convert.ToInt32(actTypeSensor2, _objCurrentCulture.NumberFormat));
                            double dblMinSpan1 = FncGetSensorMinSpan(Convert.ToInt32(actTypeSensor2, _objCurrentCulture.NumberFormat));
                            _objDtgItems.PutItemValue(VAR_LOW_SENSOR2_LIMIT, dblLowerLimit1);
                            _objDtgItems.PutItemValue(VAR_HIGH_SENSOR2_LIMIT, dblUpperLimit1);
                            _objDtgItems.PutItemValue(VAR_MINSPAN_SENSOR2_LIMIT, dblMinSpan1);

                            if ((lStateInfo & (STATE_INFO_FISIC_ITEM + STATE_INFO_WRITE)) == 0) {
                                UpdateSensorUnits();
                            } else {
                                _objDtgItems.PutItemValue(VAR_LOW_SENSOR_UNIT, vNewValue);
                            }
                        } else {
                            // With different categories only sensor 1's limits are refreshed, and
                            // sensor 2's limit items keep their previous values.
                            double dblLowerLimit0 = FncGetSensorLowLimit(Convert.ToInt32(actTypeSensor1, _objCurrentCulture.NumberFormat));
                            double dblUpperLimit0 = FncGetSensorHighLimit(Convert.ToInt32(actTypeSensor1, _objCurrentCulture.NumberFormat));
                            double dblMinSpan0 = FncGetSensorMinSpan(Convert.ToInt32(actTypeSensor1, _objCurrentCulture.NumberFormat));
                            _objDtgItems.PutItemValue(VAR_LOW_SENSOR_LIMIT, dblLowerLimit0);
                            _objDtgItems.PutItemValue(VAR_HIGH_SENSOR_LIMIT, dblUpperLimit0);
                            _objDtgItems.PutItemValue(VAR_MINSPAN_SENSOR_LIMIT, dblMinSpan0);
                            // In this case objItem.ItemName is always VAR_PRIMARYUNITS, so the
                            // last branch is the one that runs.
                            if (VAR_SENSOR_1 == objItem.ItemName) {
                            _objDtgItems.PutItemValue(VAR_LOW_SENSOR_UNIT, vNewValue);
                            } else if (VAR_SENSOR_2 == objItem.ItemName) {
                            _objDtgItems.PutItemValue(VAR_HIGH_SENSOR_UNIT, vNewValue);
                            } else {
                            _objDtgItems.PutItemValue(VAR_LOW_SENSOR_UNIT, vNewValue);
                            }
                        }
                        break;
                    case VAR_CURRENTUNITCATEGORY:
                        // The new value is taken as a unit code, and its category is compared with
                        // the category of the current primary unit, with both converted to double.
                        // The primary units are filtered again and overwritten when the category
                        // changed. They are also overwritten whenever the change carries FISIC or
                        // WRITE.
                        double dblPrimaryUnitsValue = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_PRIMARYUNITS), _objCurrentCulture.NumberFormat));
                        double dblNewUnitCategory = Convert.ToDouble(FncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(vNewValue, _objCurrentCulture.NumberFormat)), _objCurrentCulture.NumberFormat);
                        double dblPrimaryUnitCategory = Convert.ToDouble(FncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(dblPrimaryUnitsValue, _objCurrentCulture.NumberFormat)), _objCurrentCulture.NumberFormat);
                        if ((dblNewUnitCategory != dblPrimaryUnitCategory) || ((lStateInfo & (STATE_INFO_FISIC_ITEM + STATE_INFO_WRITE)) > 0)) {
                            // The allowed primary units are narrowed to the new category before
                            // the primary unit itself is written.
                            FncAllowPrimaryUnits(FncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(vNewValue, _objCurrentCulture.NumberFormat)));
                            _objDtgItems.PutItemValue(VAR_PRIMARYUNITS, Convert.ToInt32(vNewValue, _objCurrentCulture.NumberFormat));
                        }
                        break;
                    case VAR_ES:
                        // VAR_ES holds twice a value snapped to a half step. The input is rounded
                        // to a tenth with Math.Round's default round-half-to-even, and the
                        // fraction then decides: .0 or .5 is kept, above .5 drops to .5, and below
                        // .5 drops to the whole number. For example, 3.7 gives 7, 3.52 rounds to
                        // 3.5 and gives 7, and 3.4 gives 6.
                        double newValueDouble = Convert.ToDouble(vNewValue, _objCurrentCulture.NumberFormat);
                        double dblRoundedToTenth = Math.Round(newValueDouble, 1);
                        double intPart = Math.Truncate(dblRoundedToTenth);
                        double decPart = dblRoundedToTenth - intPart;
                        if ((decPart == 0) || (decPart == 0.5)) {
                            // VAR_ESROUNDTOTENTH is written only in the two upper branches, and
                            // only when snapping changed the input. An input of exactly 3.5
                            // therefore writes VAR_ES alone.
                            if (newValueDouble != dblRoundedToTenth) {
                                _objDtgItems.PutItemValue(VAR_ESROUNDTOTENTH, dblRoundedToTenth);
                            }
                            _objDtgItems.PutItemValue(VAR_ES, dblRoundedToTenth * 2);
                        } else if (decPart > 0.5) {
                            intPart = intPart + 0.5;
                            if (newValueDouble != intPart) {
                                _objDtgItems.PutItemValue(VAR_ESROUNDTOTENTH, intPart);
                            }
                            _objDtgItems.PutItemValue(VAR_ES, intPart * 2);
                        } else {
                            // Truncate moves toward zero, so a negative input leaves a negative
                            // fraction and lands here. For example, -1.3 gives -2.
                            _objDtgItems.PutItemValue(VAR_ES, intPart * 2);
                        }
                        break;
                    case VAR_RECURSIVESET:
                        // _blnRecProtection blocks re-entry: while the write below is in progress,
                        // a nested notification for this item returns at once. VAR_ESROUNDTOTENTH
                        // receives half of the set value, so 7 gives 3.5.
                        if (((_blnRecProtection))) {
                            break;
                        }
                        _blnRecProtection = true;
                        double dblESValue = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_RECURSIVESET), _objCurrentCulture.NumberFormat);
                        _objDtgItems.PutItemValue(VAR_ESROUNDTOTENTH, dblESValue / 2);
                        _blnRecProtection = false;
                        break;
                    case VAR_DRIFTLOWLIMITEX:
                        // Only a read or write of the drift low limit refreshes VAR_DLUNIT. It
                        // uses the same unit rule as the primary-unit case, but takes the unit
                        // from VAR_PRIMARYUNITS and skips the positive-unit check.
                        if ((lStateInfo & STATE_INFO_READ + STATE_INFO_WRITE) > 0) {
                            double primaryUnitsVar = Math.Round(Convert.ToDouble(_objDtgItems.GetItemCurrentValue(VAR_PRIMARYUNITS), _objCurrentCulture.NumberFormat));
                            if (IsResUnit(primaryUnitsVar) || IsVolUnit(primaryUnitsVar)) {
                                _objDtgItems.PutItemValue(VAR_DLUNIT, primaryUnitsVar);
                            } else {
                                _objDtgItems.PutItemValue(VAR_DLUNIT, DD_CUSTOM_UNIT);
                            }
                        }
                        break;
                    case VAR_VERSION:
                        // The version text comes from the general-section key DTMVersion. It is
                        // cached in _strDtmVersion and written into the notified item.
                        _strDtmVersion = _objDtgItems.GetGeneralSectionData("DTMVersion" );
                        _objDtgItems.PutItemValue(VAR_VERSION, _strDtmVersion);
                        break;
                    case VAR_PREPARETORELEASE:   // IMPORTANT and KEEP this: Applet item is modefied in reference to WinSV status -> prepare the release and clear all resources
                    case VAR_PREPARETORELEASECOMM:
                        // Both release items are decided by the value of VAR_PREPARETORELEASE,
                        // even when VAR_PREPARETORELEASECOMM is the one notified. False does
                        // nothing, and true disposes the view, after which the menu-refresh check
                        // below still runs.
                        bool bRelease = Convert.ToBoolean(_objDtgItems.GetItemCurrentValue(VAR_PREPARETORELEASE), _objCurrentCulture);
                        if (bRelease == false) {
                            break;
                        }
                        Dispose();
                        break;

                    default:
                        // Items without a case of their own are forwarded: parameter items go to
                        // the record matched by name, and other items go to the matched sequence.
                        // A missing manager or an unmatched name ends the case without any action.
                        if (objItem.ItemType == DTGSVItemType.Parameter) {// need record event
                            if (_objRecordManager == null) {
                                break;
                            }
                            DTGRecord curRecord = _objRecordManager.GetRecordByIdentifier(objItem.ItemName);
                            if (curRecord == null) {
                                break;
                            }
                            // The record receives the new value, the state flags and the shadow
                            // flag exactly as this call got them.
                            curRecord.RaiseEvent(objItem.ItemName, vNewValue, lStateInfo, bShadowValue);
                        } else {
                            // get sequence
                            if (_objSequenceManager == null) {
                                break;
                            }
                            // The matched sequence is kept in a field, so it stays the current
                            // sequence after this call; an item that is no sequence leaves it.
                            DTGSequence objSequence = _objSequenceManager.GetSequenceByIdentifier(objItem.ItemName);
                            if (objSequence == null) {
                                break;
                            }
                            _seqCurrentSequence = objSequence;
                            // The sequence receives the same arguments a record would.
                            _seqCurrentSequence.RaiseEvent(objItem.ItemName, vNewValue, lStateInfo, bShadowValue);
                        }
                        break;
                }
              // inform winfdt to update menu
              if (((lStateInfo & STATE_INFO_FISIC_ITEM) == 0) &&  
                  (objItem.GroupHandle == GROUP_HANDLE_COMM) && 
                  (_objFDTManagerCallback != null)) {
                    // The item-list callback is raised only for communication-group items whose
                    // change did not carry FISIC. It runs after every case that ends with break,
                    // but not after the early returns at the top or after an exception.
                    _objFDTManagerCallback.OnItemListChanged(_enumType);
              }
            } catch (Exception ex) {
                // Any exception from the cases is logged with its stack trace and swallowed.
                // Nothing written before the failure is undone here.
                DebugTrace.LogError(StrComponentName, Severity.ERROR, (ex.Message + ex.StackTrace));
            }
            return ViewResult.ALL_OK;
        }
    }
}
