/*
 * Supplies the sensor range data for the view: the lower limit, upper limit and minimum span for
 * each sensor type number, and converts the primary range, warning and alarm values between
 * temperature units. The sensor-1 methods pass their constants through GetSensorLimit, while the
 * sensor-2 methods return the same constants unchanged. For type numbers 244 and 245, the limit
 * methods instead read the Y end points of a fixed-point table. All item reads and writes go
 * through the shared _objDtgItems store by item name or constant, and every read is parsed with
 * _objCurrentCulture's number format. Smaller helpers check item kinds and unit codes, strip NUL
 * characters from strings, register and abort sequences, and test one parameter's value by writing
 * it back.
 */
using System;
#pragma warning disable 1591

using System.Text;

using System.Windows.Forms;
using DRAVEVIO.DTM500;
using DRAVEVIO.DTM500.Library;


namespace GARVAVIA
{
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable
    {
        /// <summary>
        /// Maps a sensor type number to the low end of its range by testing groups of type numbers
        /// in order, and the first group that matches decides the result. Fixed constants go
        /// through GetSensorLimit, but table types return the smaller table end point without that
        /// call. A type that no group lists, including zero or a negative number, falls through to
        /// GetSensorLimit(0).
        /// </summary>
        private double FncGetSensorLowLimit(int intSensorTypeNumber)
        {
            // Both end points start at 0 and are used only by the table branch below.
            double dblTableStart = 0;
            double dblTableEnd = 0;
            // Types 1 and 2 share this lower bound of 0, but FncGetSensorHighLimit gives them
            // different upper bounds (500 and 5000).
            if (intSensorTypeNumber == 1 || intSensorTypeNumber == 2)
            {
                return GetSensorLimit(0);
            }
            // These groups and constants match FncGetSensor2LowLimit one for one, so a change here
            // needs the same change there.
            if (intSensorTypeNumber == 3 || (intSensorTypeNumber >= 11 && intSensorTypeNumber <= 15) || (intSensorTypeNumber >= 21 && intSensorTypeNumber <= 22) || (intSensorTypeNumber >= 31 && intSensorTypeNumber <= 35) || intSensorTypeNumber == 100 || intSensorTypeNumber == 103 || intSensorTypeNumber == 106 || intSensorTypeNumber == 142 || intSensorTypeNumber == 143 || (intSensorTypeNumber >= 240 && intSensorTypeNumber <= 243))
            {
                return GetSensorLimit(-200);
            }
            if ((intSensorTypeNumber >= 61 && intSensorTypeNumber <= 64) || (intSensorTypeNumber >= 71 && intSensorTypeNumber <= 74))
            {
                return GetSensorLimit(-60);
            }
            if (intSensorTypeNumber == 91 || intSensorTypeNumber == 92 || intSensorTypeNumber == 102)
            {
                return GetSensorLimit(-50);
            }
            if (intSensorTypeNumber == 129 || intSensorTypeNumber == 130)
            {
                return GetSensorLimit(-125);
            }
            // This branch gives the same result as the final default, GetSensorLimit(0).
            if ((intSensorTypeNumber >= 131 && intSensorTypeNumber <= 133))
            {
                return GetSensorLimit(0);
            }
            if ((intSensorTypeNumber == 134 || intSensorTypeNumber == 137 || intSensorTypeNumber == 138 || intSensorTypeNumber == 141))
            {
                return GetSensorLimit(-270);
            }
            if (intSensorTypeNumber == 136)
            {
                return GetSensorLimit(-210);
            }
            if (intSensorTypeNumber == 139 || intSensorTypeNumber == 140)
            {
                return GetSensorLimit(-50);
            }
            // Types from 244 upward take their range from a fixed-point table instead of a
            // constant: 244 reads table 0 and 245 reads table 1, in each case the Y values of
            // entry 0 and entry 31.
            if ((intSensorTypeNumber >= 244 && intSensorTypeNumber <= 248))
            {
                if ((intSensorTypeNumber - 244) == 0)
                {
                    // Each value is converted with the current culture's number format, so the
                    // culture's decimal separator decides how a string value is parsed.
                    dblTableStart = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(Constants.SVD_FIXEDPOINT_TABLE0_VALUE0_Y), _objCurrentCulture.NumberFormat);
                    dblTableEnd = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(Constants.SVD_FIXEDPOINT_TABLE0_VALUE31_Y), _objCurrentCulture.NumberFormat);
                }
                else if ((intSensorTypeNumber - 244) == 1)
                {
                    dblTableStart = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(Constants.SVD_FIXEDPOINT_TABLE1_VALUE0_Y), _objCurrentCulture.NumberFormat);
                    dblTableEnd = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(Constants.SVD_FIXEDPOINT_TABLE1_VALUE31_Y), _objCurrentCulture.NumberFormat);
                }

                // A table may run in either direction, so the smaller end point is the low limit.
                // With Y0 = 300 and Y31 = 100 this returns 100, and with equal end points it
                // returns that shared value.
                if (dblTableEnd <= dblTableStart)
                {
                    return dblTableEnd;
                }
                return dblTableStart;
            }
            return GetSensorLimit(0);
        }

        /// <summary>
        /// Upper-end counterpart of FncGetSensorLowLimit. It uses the same kind of ordered
        /// type-number dispatch with GetSensorLimit applied to each constant, and table types
        /// return the larger of the two table end points.
        /// </summary>
        private double FncGetSensorHighLimit(int intSensorTypeNumber)
        {
            double dblTableStart = 0;
            double dblTableEnd = 0;
            // Branches are tested top to bottom and the first match returns, so a type listed in
            // two branches only ever gets the value of the earlier one.
            if (intSensorTypeNumber == 3 || (intSensorTypeNumber >= 11 && intSensorTypeNumber <= 15) || (intSensorTypeNumber >= 31 && intSensorTypeNumber <= 35) || intSensorTypeNumber == 100 || intSensorTypeNumber == 106 || (intSensorTypeNumber >= 240 && intSensorTypeNumber <= 243))
            {
                return GetSensorLimit(850);
            }
            // 91 and 92 get the same upper bound of 200 that 102 receives from a later branch.
            if (intSensorTypeNumber == 91 || intSensorTypeNumber == 92)
            {
                return GetSensorLimit(200);
            }
            if (intSensorTypeNumber == 21 || intSensorTypeNumber == 22 || intSensorTypeNumber == 103)
            {
                return GetSensorLimit(645);
            }
            if ((intSensorTypeNumber >= 61 && intSensorTypeNumber <= 65) || (intSensorTypeNumber >= 71 && intSensorTypeNumber <= 74))
            {
                return GetSensorLimit(250);
            }
            if (intSensorTypeNumber == 1)
            {
                return GetSensorLimit(500);
            }
            if (intSensorTypeNumber == 2)
            {
                return GetSensorLimit(5000);
            }
            if (intSensorTypeNumber == 92 || intSensorTypeNumber == 102)
            {
                return GetSensorLimit(200);
            }
            if (intSensorTypeNumber == 129)
            {
                return GetSensorLimit(125);
            }
            if (intSensorTypeNumber == 131)
            {
                return GetSensorLimit(1820);
            }
            if (intSensorTypeNumber == 130)
            {
                return GetSensorLimit(1100);
            }
            if (intSensorTypeNumber == 133 || intSensorTypeNumber == 132)
            {
                return GetSensorLimit(2315);
            }
            if (intSensorTypeNumber == 134)
            {
                return GetSensorLimit(1000);
            }
            if (intSensorTypeNumber == 136)
            {
                return GetSensorLimit(1200);
            }
            if (intSensorTypeNumber == 137)
            {
                return GetSensorLimit(1372);
            }
            if (intSensorTypeNumber == 138)
            {
                return GetSensorLimit(1300);
            }
            if (intSensorTypeNumber == 139 || intSensorTypeNumber == 140)
            {
                return GetSensorLimit(1768);
            }
            if (intSensorTypeNumber == 141)
            {
                return GetSensorLimit(400);
            }
            if (intSensorTypeNumber == 142)
            {
                return GetSensorLimit(900);
            }
            if (intSensorTypeNumber == 143)
            {
                return GetSensorLimit(600);
            }
            // The table selection is the same as in the low limit, but here the larger end point
            // wins, so a descending table with Y0 = 300 and Y31 = 100 still gives 300.
            if ((intSensorTypeNumber >= 244 && intSensorTypeNumber <= 248))
            {
                if ((intSensorTypeNumber - 244) == 0)
                {
                    dblTableStart = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(Constants.SVD_FIXEDPOINT_TABLE0_VALUE0_Y), _objCurrentCulture.NumberFormat);
                    dblTableEnd = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(Constants.SVD_FIXEDPOINT_TABLE0_VALUE31_Y), _objCurrentCulture.NumberFormat);
                }
                else if ((intSensorTypeNumber - 244) == 1)
                {
                    dblTableStart = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(Constants.SVD_FIXEDPOINT_TABLE1_VALUE0_Y), _objCurrentCulture.NumberFormat);
                    dblTableEnd = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(Constants.SVD_FIXEDPOINT_TABLE1_VALUE31_Y), _objCurrentCulture.NumberFormat);
                }

                if (dblTableEnd <= dblTableStart)
                {
                    return dblTableStart;
                }
                return dblTableEnd;
            }
            // Unlisted types end with the same GetSensorLimit(0) call as the low-limit default.
            return GetSensorLimit(0);
        }

        /// <summary>
        /// Returns the smallest allowed span for a sensor type. Listed types get a fixed constant
        /// through GetSensorLimit, table types get one hundredth of the table's Y range, and every
        /// other type gets one hundredth of the difference between FncGetSensorHighLimit and
        /// FncGetSensorLowLimit.
        /// </summary>
        private double FncGetSensorMinSpan(int intSensorTypeNumber)
        {
            double dblTableStart = 0;
            double dblTableEnd = 0;
            // Types 3, 102 and 240 to 243 are not in any constant branch here, so they reach the
            // computed fallback at the end.
            if ((intSensorTypeNumber >= 11 && intSensorTypeNumber <= 15) || (intSensorTypeNumber >= 21 && intSensorTypeNumber <= 22) || (intSensorTypeNumber >= 31 && intSensorTypeNumber <= 35) || (intSensorTypeNumber >= 71 && intSensorTypeNumber <= 74) || intSensorTypeNumber == 91 || intSensorTypeNumber == 92 || intSensorTypeNumber == 100 || intSensorTypeNumber == 103 || intSensorTypeNumber == 106)
            {
                return GetSensorLimit(10);
            }
            if (intSensorTypeNumber >= 61 && intSensorTypeNumber <= 64)
            {
                return GetSensorLimit(3);
            }
            if (intSensorTypeNumber == 1)
            {
                return GetSensorLimit(4);
            }
            if (intSensorTypeNumber == 2)
            {
                return GetSensorLimit(40);
            }
            if (intSensorTypeNumber == 129)
            {
                return GetSensorLimit(2);
            }
            if (intSensorTypeNumber == 130)
            {
                return GetSensorLimit(20);
            }
            if ((intSensorTypeNumber >= 131 && intSensorTypeNumber <= 133) || intSensorTypeNumber == 139 || intSensorTypeNumber == 140)
            {
                return GetSensorLimit(100);
            }
            if (intSensorTypeNumber == 134 || (intSensorTypeNumber >= 136 && intSensorTypeNumber <= 138) || (intSensorTypeNumber >= 141 && intSensorTypeNumber <= 143))
            {
                return GetSensorLimit(50);
            }
            // As in the limit methods, the table result is returned directly and does not go
            // through GetSensorLimit.
            if ((intSensorTypeNumber >= 244 && intSensorTypeNumber <= 248))
            {
                if ((intSensorTypeNumber - 244) == 0)
                {
                    dblTableStart = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(Constants.SVD_FIXEDPOINT_TABLE0_VALUE0_Y), _objCurrentCulture.NumberFormat);
                    dblTableEnd = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(Constants.SVD_FIXEDPOINT_TABLE0_VALUE31_Y), _objCurrentCulture.NumberFormat);
                }
                else if ((intSensorTypeNumber - 244) == 1)
                {
                    dblTableStart = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(Constants.SVD_FIXEDPOINT_TABLE1_VALUE0_Y), _objCurrentCulture.NumberFormat);
                    dblTableEnd = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(Constants.SVD_FIXEDPOINT_TABLE1_VALUE31_Y), _objCurrentCulture.NumberFormat);
                }

                // The span is end minus start, and the two points are not ordered as they are in
                // the limit methods. With Y0 = -50 and Y31 = 150 the result is (150 - (-50)) / 100
                // = 2.
                return (dblTableEnd - dblTableStart) / 100;
            }

            // Both limit calls already return GetSensorLimit results, and their difference divided
            // by 100 goes through GetSensorLimit once more.
            return GetSensorLimit((FncGetSensorHighLimit(intSensorTypeNumber) - FncGetSensorLowLimit(intSensorTypeNumber)) / 100);
        }

        /// <summary>
        /// Repeats the groups of FncGetSensorLowLimit for the second sensor, but returns the
        /// constants as plain numbers without GetSensorLimit, and unknown types return 0.
        /// </summary>
        private double FncGetSensor2LowLimit(int intSensorTypeNumber)
        {
            double dblTableStart = 0;
            double dblTableEnd = 0;
            if (intSensorTypeNumber == 1 || intSensorTypeNumber == 2)
            {
                return 0;
            }
            if (intSensorTypeNumber == 3 || (intSensorTypeNumber >= 11 && intSensorTypeNumber <= 15) || (intSensorTypeNumber >= 21 && intSensorTypeNumber <= 22) || (intSensorTypeNumber >= 31 && intSensorTypeNumber <= 35) || intSensorTypeNumber == 100 || intSensorTypeNumber == 103 || intSensorTypeNumber == 106 || intSensorTypeNumber == 142 || intSensorTypeNumber == 143 || (intSensorTypeNumber >= 240 && intSensorTypeNumber <= 243))
            {
                return -200;
            }
            if ((intSensorTypeNumber >= 61 && intSensorTypeNumber <= 64) || (intSensorTypeNumber >= 71 && intSensorTypeNumber <= 74))
            {
                return -60;
            }
            if (intSensorTypeNumber == 91 || intSensorTypeNumber == 92 || intSensorTypeNumber == 102)
            {
                return -50;
            }
            if (intSensorTypeNumber == 129 || intSensorTypeNumber == 130)
            {
                return -125;
            }
            if (intSensorTypeNumber >= 131 && intSensorTypeNumber <= 133)
            {
                return 0;
            }
            if (intSensorTypeNumber == 134 || intSensorTypeNumber == 137 || intSensorTypeNumber == 138 || intSensorTypeNumber == 141)
            {
                return -270;
            }
            if (intSensorTypeNumber == 136)
            {
                return -210;
            }
            if (intSensorTypeNumber == 139 || intSensorTypeNumber == 140)
            {
                return -50;
            }
            if ((intSensorTypeNumber >= 244 && intSensorTypeNumber <= 248))
            {
                if ((intSensorTypeNumber - 244) == 0)
                {
                    dblTableStart = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(Constants.SVD_FIXEDPOINT_TABLE0_VALUE0_Y), _objCurrentCulture.NumberFormat);
                    dblTableEnd = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(Constants.SVD_FIXEDPOINT_TABLE0_VALUE31_Y), _objCurrentCulture.NumberFormat);
                }
                else if ((intSensorTypeNumber - 244) == 1)
                {
                    dblTableStart = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(Constants.SVD_FIXEDPOINT_TABLE1_VALUE0_Y), _objCurrentCulture.NumberFormat);
                    dblTableEnd = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(Constants.SVD_FIXEDPOINT_TABLE1_VALUE31_Y), _objCurrentCulture.NumberFormat);
                }


                // As for sensor 1, the smaller table end point is the low limit. With Y0 = -50 and
                // Y31 = 150 this returns -50.
                if (dblTableEnd <= dblTableStart)
                {
                    return dblTableEnd;
                }
                return dblTableStart;
            }

            // Unknown types return a plain 0 rather than a GetSensorLimit result.
            return 0;
        }

        /// <summary>
        /// Repeats the groups and constants of FncGetSensorHighLimit for the second sensor,
        /// returning raw values, and table types give the larger table end point.
        /// </summary>
        private double FncGetSensor2HighLimit(int intSensorTypeNumber)
        {
            double dblTableStart = 0;
            double dblTableEnd = 0;
            if (intSensorTypeNumber == 3 || (intSensorTypeNumber >= 11 && intSensorTypeNumber <= 15) || (intSensorTypeNumber >= 31 && intSensorTypeNumber <= 35) || intSensorTypeNumber == 100 || intSensorTypeNumber == 106 || (intSensorTypeNumber >= 240 && intSensorTypeNumber <= 243))
            {
                return 850;
            }
            if (intSensorTypeNumber == 91 || intSensorTypeNumber == 92)
            {
                return 200;
            }
            if (intSensorTypeNumber == 21 || intSensorTypeNumber == 22 || intSensorTypeNumber == 103)
            {
                return 645;
            }
            if ((intSensorTypeNumber >= 61 && intSensorTypeNumber <= 65) || (intSensorTypeNumber >= 71 && intSensorTypeNumber <= 74))
            {
                return 250;
            }
            if (intSensorTypeNumber == 1)
            {
                return 500;
            }
            if (intSensorTypeNumber == 2)
            {
                return 5000;
            }
            if (intSensorTypeNumber == 92 || intSensorTypeNumber == 102)
            {
                return 200;
            }
            if (intSensorTypeNumber == 129)
            {
                return 125;
            }
            if (intSensorTypeNumber == 131)
            {
                return 1820;
            }
            if (intSensorTypeNumber == 130)
            {
                return 1100;
            }
            if (intSensorTypeNumber == 133 || intSensorTypeNumber == 132)
            {
                return 2315;
            }
            if (intSensorTypeNumber == 134)
            {
                return 1000;
            }
            if (intSensorTypeNumber == 136)
            {
                return 1200;
            }
            if (intSensorTypeNumber == 137)
            {
                return 1372;
            }
            if (intSensorTypeNumber == 138)
            {
                return 1300;
            }
            if (intSensorTypeNumber == 139 || intSensorTypeNumber == 140)
            {
                return 1768;
            }
            if (intSensorTypeNumber == 141)
            {
                return 400;
            }
            if (intSensorTypeNumber == 142)
            {
                return 900;
            }
            if (intSensorTypeNumber == 143)
            {
                return 600;
            }
            if ((intSensorTypeNumber >= 244 && intSensorTypeNumber <= 248))
            {
                if ((intSensorTypeNumber - 244) == 0)
                {
                    dblTableStart = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(Constants.SVD_FIXEDPOINT_TABLE0_VALUE0_Y), _objCurrentCulture.NumberFormat);
                    dblTableEnd = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(Constants.SVD_FIXEDPOINT_TABLE0_VALUE31_Y), _objCurrentCulture.NumberFormat);
                }
                else if ((intSensorTypeNumber - 244) == 1)
                {
                    dblTableStart = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(Constants.SVD_FIXEDPOINT_TABLE1_VALUE0_Y), _objCurrentCulture.NumberFormat);
                    dblTableEnd = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(Constants.SVD_FIXEDPOINT_TABLE1_VALUE31_Y), _objCurrentCulture.NumberFormat);
                }


                // The larger end point wins, so a table from 150 down to -50 still gives 150.
                if (dblTableEnd <= dblTableStart)
                {
                    return dblTableStart;
                }
                return dblTableEnd;
            }

            // Unknown types return a plain 0, the same value as their sensor-2 low limit.
            return 0;
        }

        /// <summary>
        /// The constant branches return raw values like the other sensor-2 methods. The fallback at
        /// the end, however, calls the sensor-1 limit methods, so for a type such as 102 the result
        /// comes from GetSensorLimit values even though FncGetSensor2LowLimit and
        /// FncGetSensor2HighLimit never call it.
        /// </summary>
        private double FncGetSensor2MinSpan(int intSensorTypeNumber)
        {
            double dblTableStart = 0;
            double dblTableEnd = 0;
            // These groups match the constant groups of FncGetSensorMinSpan one for one.
            if ((intSensorTypeNumber >= 11 && intSensorTypeNumber <= 15) || (intSensorTypeNumber >= 21 && intSensorTypeNumber <= 22) || (intSensorTypeNumber >= 31 && intSensorTypeNumber <= 35) || (intSensorTypeNumber >= 71 && intSensorTypeNumber <= 74) || intSensorTypeNumber == 91 || intSensorTypeNumber == 92 || intSensorTypeNumber == 100 || intSensorTypeNumber == 103 || intSensorTypeNumber == 106)
            {
                return 10;
            }
            if (intSensorTypeNumber >= 61 && intSensorTypeNumber <= 64)
            {
                return 3;
            }
            if (intSensorTypeNumber == 1)
            {
                return 4;
            }
            if (intSensorTypeNumber == 2)
            {
                return 40;
            }
            if (intSensorTypeNumber == 129)
            {
                return 2;
            }
            if (intSensorTypeNumber == 130)
            {
                return 20;
            }
            if ((intSensorTypeNumber >= 131 && intSensorTypeNumber <= 133) || intSensorTypeNumber == 139 || intSensorTypeNumber == 140)
            {
                return 100;
            }
            if (intSensorTypeNumber == 134 || (intSensorTypeNumber >= 136 && intSensorTypeNumber <= 138) || (intSensorTypeNumber >= 141 && intSensorTypeNumber <= 143))
            {
                return 50;
            }
            if ((intSensorTypeNumber >= 244 && intSensorTypeNumber <= 248))
            {
                if ((intSensorTypeNumber - 244) == 0)
                {
                    dblTableStart = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(Constants.SVD_FIXEDPOINT_TABLE0_VALUE0_Y), _objCurrentCulture.NumberFormat);
                    dblTableEnd = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(Constants.SVD_FIXEDPOINT_TABLE0_VALUE31_Y), _objCurrentCulture.NumberFormat);
                }
                else if ((intSensorTypeNumber - 244) == 1)
                {
                    dblTableStart = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(Constants.SVD_FIXEDPOINT_TABLE1_VALUE0_Y), _objCurrentCulture.NumberFormat);
                    dblTableEnd = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(Constants.SVD_FIXEDPOINT_TABLE1_VALUE31_Y), _objCurrentCulture.NumberFormat);
                }

                // For table 1 with Y0 = 0 and Y31 = 400 this gives 4, with no GetSensorLimit call.
                return (dblTableEnd - dblTableStart) / 100;
            }

            return (FncGetSensorHighLimit(intSensorTypeNumber) - FncGetSensorLowLimit(intSensorTypeNumber)) / 100;
        }

        /// <summary>
        /// Write-only switch that sets two items in _objDtgItems. Setting it to false writes 0 to
        /// both SVD_DRIFT_MONITORING and CURRENTLIMIT_MAX_DRIFTMONITORING. Setting it to true only
        /// writes 1 to CURRENTLIMIT_MAX_DRIFTMONITORING and leaves SVD_DRIFT_MONITORING at the
        /// value it already had.
        /// </summary>
        internal bool AllowDriftDetection
        {
            set
            {
                if (value == false)
                {
                    _objDtgItems.PutItemValue(Constants.SVD_DRIFT_MONITORING, 0);
                    _objDtgItems.PutItemValue(Constants.CURRENTLIMIT_MAX_DRIFTMONITORING, 0);
                }
                else
                {
                    _objDtgItems.PutItemValue(Constants.CURRENTLIMIT_MAX_DRIFTMONITORING, 1);
                }
            }
        }

        /// <summary>
        /// Converts the six primary range, warning and alarm values in _objDtgItems from one unit
        /// code to another. All six are read first, then converted as absolute temperatures with
        /// treatAsDiff false, then written back, so each value is converted once from its stored
        /// value. When the two codes are equal, nothing is read or written.
        /// </summary>
        private void FncRecalculateBounds(int intOldUnit, int intNewUnit)
        {
            if (intOldUnit != intNewUnit)
            {
                // Values are parsed as float and cast back from the double result, so they keep
                // float precision; 212 °F converted to °C comes back as a float close to 100.
                var sngPrimaryRangeLow = Convert.ToSingle(_objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_LOW"), _objCurrentCulture.NumberFormat);
                var sngPrimaryRangeHigh = Convert.ToSingle(_objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_HIGH"), _objCurrentCulture.NumberFormat);
                var sngWarningLowLimit = Convert.ToSingle(_objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_LOW_LIMIT"), _objCurrentCulture.NumberFormat);
                var sngWarningHighLimit = Convert.ToSingle(_objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_HIGH_LIMIT"), _objCurrentCulture.NumberFormat);
                var sngAlarmHighLimit = Convert.ToSingle(_objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_HIGH_LIMIT"), _objCurrentCulture.NumberFormat);
                var sngAlarmLowLimit = Convert.ToSingle(_objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_LOW_LIMIT"), _objCurrentCulture.NumberFormat);

                sngPrimaryRangeLow = (float) FncRecalculateValue(sngPrimaryRangeLow, intOldUnit, intNewUnit, false);
                sngPrimaryRangeHigh = (float) FncRecalculateValue(sngPrimaryRangeHigh, intOldUnit, intNewUnit, false);
                sngWarningLowLimit = (float) FncRecalculateValue(sngWarningLowLimit, intOldUnit, intNewUnit, false);
                sngWarningHighLimit = (float) FncRecalculateValue(sngWarningHighLimit, intOldUnit, intNewUnit, false);
                sngAlarmHighLimit = (float) FncRecalculateValue(sngAlarmHighLimit, intOldUnit, intNewUnit, false);
                sngAlarmLowLimit = (float) FncRecalculateValue(sngAlarmLowLimit, intOldUnit, intNewUnit, false);

                _objDtgItems.PutItemValue("PRIMARY_RANGE_HIGH", sngPrimaryRangeHigh);
                _objDtgItems.PutItemValue("PRIMARY_RANGE_LOW", sngPrimaryRangeLow);
                _objDtgItems.PutItemValue("PRIMARY_ALARM_HIGH_LIMIT", sngAlarmHighLimit);
                _objDtgItems.PutItemValue("PRIMARY_ALARM_LOW_LIMIT", sngAlarmLowLimit);
                _objDtgItems.PutItemValue("PRIMARY_WARNING_HIGH_LIMIT", sngWarningHighLimit);
                _objDtgItems.PutItemValue("PRIMARY_WARNING_LOW_LIMIT", sngWarningLowLimit);
            }
        }

        /// <summary>
        /// This function computes the unit conversion
        /// </summary>
        /// <param name="dblValue">value</param>
        /// <param name="intOldUnit">old value, either USC or SI</param>
        /// <param name="intNewUnit">new value, either USC or SI</param>
        /// <param name="treatAsDiff">convert the value as a temperature difference</param>
        private static double FncRecalculateValue(double dblValue, int intOldUnit, int intNewUnit, bool treatAsDiff)
        {
            // Equal codes return the input untouched, even codes that none of the switches list.
            if (intOldUnit != intNewUnit)
            {
                // A difference has no offset, so only the factor 5/9 or 9/5 applies: a 9 °F step
                // becomes 5 K and then 9 °F again. Code 32 has no case in either switch and passes
                // unchanged, which fits because a °C step and a kelvin step are the same size.
                if (treatAsDiff)
                {
                    #region from E to T for differences
                    // calculation from degree E to degree T using quotients per 1 kelvin difference 
                    switch (intOldUnit)
                    {
                        case 33: //°F to K
                            dblValue *= 5.0 / 9.0;
                            break;
                        case 34: //°R to K
                            dblValue *= 5.0 / 9.0;
                            break;
                        case 35: //K to K
                            break;
                    }

                    switch (intNewUnit)
                    {
                        case 35: //K to K
                            break;
                        case 33: //K to °F
                            dblValue = 9.0 / 5.0 * dblValue;
                            break;
                        case 34: //K to °R
                            dblValue = 9.0 / 5.0 * dblValue;
                            break;
                    }
                    #endregion
                }
                else
                {

                    #region from E to K

                    // Absolute values go through kelvin as a common base: this switch turns the
                    // old unit into K and the next one turns K into the new unit. An unknown old
                    // code matches no case, so its value is treated as if it were already in K.
                    switch (intOldUnit)
                    {
                        case 32: // °C -> K
                            dblValue += 273.15;
                            break;
                        case 33: // °F -> K
                            dblValue -= 32;
                            // Example for °F to °C: 212 - 32 = 180, then 5 * 180 / 9 + 273.15 =
                            // 373.15 K, which the second switch turns into 373.15 - 273.15 = 100.
                            dblValue = 5 * dblValue / 9 + 273.15;
                            break;
                        case 34: // °R -> K
                            dblValue = 5 * dblValue / 9;
                            break;
                        case 35: // K -> K
                            break;
                    }
                    #endregion

                    #region from K to T
                    switch (intNewUnit)
                    {
                        case 32: // K -> °C
                            dblValue -= 273.15;
                            break;
                        case 33: // K -> °F
                            // Scaling by 9/5 and subtracting 459.67 gives the Fahrenheit value
                            // directly from kelvin: 373.15 K becomes 671.67 - 459.67 = 212.
                            dblValue = 9 * dblValue / 5 - 459.67;
                            break;
                        case 34: // K -> °R
                            dblValue = 9 * dblValue / 5;
                            break;
                        case 35: // K -> K
                            break;
                    }
                    #endregion
                }
            }
            return dblValue;
        }

        /// <summary>
        /// This function checks if the value passed is either Ohms, KOhms.
        /// </summary>
        /// <param name="dblUnit">unit value is passed.</param>
        /// <returns> boolean value</returns>
        private static bool IsResUnit(double dblUnit)
        {
            // Only the exact code 37 counts, because the double is compared for equality.
            if (dblUnit == 37)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This function checks if the value passed is resistor or resistance.
        /// </summary>
        /// <param name="strObject">strObject is the variable either PV or SV</param>
        /// <returns>boolean</returns>
        private bool IsResistor(string strObject)
        {
            // The name is first resolved to an item with GetItemByName, and that item's current
            // value is parsed with the current culture. Both 0 and 2 count as a resistor, which
            // keeps this check apart from IsVoltage (1) and IsFreeStyle (3).
            double value = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(_objDtgItems.GetItemByName(strObject)), _objCurrentCulture.NumberFormat);
            if (value == 0 || value == 2)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This function checks if string is Voltage
        /// </summary>
        private bool IsVoltage(string strObject)
        {
            // True only for the value 1, read the same way as in IsResistor.
            double value = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(_objDtgItems.GetItemByName(strObject)), _objCurrentCulture.NumberFormat);
            if (value == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This checks is string is freestyle.
        /// </summary>
        private bool IsFreeStyle(string strObject)
        {
            // True only for the value 3, read the same way as in IsResistor.
            double value = Convert.ToDouble(_objDtgItems.GetItemCurrentValue(_objDtgItems.GetItemByName(strObject)), _objCurrentCulture.NumberFormat);
            if (value == 3)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This function checks if unit is either mV, V.
        /// </summary>
        private static bool IsVolUnit(double dblUnit)
        {
            // Only the exact code 36 counts, compared as a double.
            if (dblUnit == 36)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This function will strip the junk charaters.
        /// </summary>
        private static string StripASCIIZeros(string strData)
        {
            // ASCII encoding turns every character above 127 into the non-zero replacement byte
            // '?', so in practice only NUL characters give byte 0 and are dropped. The original
            // chars are appended, so non-ASCII characters stay in the result unchanged.
            try
            {
                string strExtractedTagNumber = string.Empty;
                StringBuilder strTagNumberBuilder = new StringBuilder(strExtractedTagNumber);
                if (!string.IsNullOrEmpty(strData))
                {
                    char[] arrChars = strData.ToCharArray();
                    byte[] arrBytes = Encoding.ASCII.GetBytes(strData);

                    // Chars and bytes are read with the same index. If the byte array is shorter
                    // than the char array, the IndexOutOfRangeException handler below returns an
                    // empty string.
                    for (int intCount = 0; intCount < arrChars.Length; intCount++)
                    {
                        if (arrBytes[intCount] != 0)
                        {
                            strTagNumberBuilder.Append(arrChars[intCount]);
                        }
                    }
                    strExtractedTagNumber = strTagNumberBuilder.ToString();
                    // White space is trimmed only after the NULs are removed, so "TAG1\0\0  "
                    // becomes "TAG1" and a string of only NULs and spaces becomes empty.
                    strExtractedTagNumber = strExtractedTagNumber.TrimStart().TrimEnd();
                }
                // Null or empty input skips the loop and returns string.Empty.
                return strExtractedTagNumber;
            }
            catch (NullReferenceException)
            {
                return "";
            }
            catch (IndexOutOfRangeException)
            {
                return "";
            }
        }

        /// <summary>
        /// This function will register the required sequences.
        /// </summary>
        private void RegisterSequences()
        {
            // Every sequence is registered under a literal string name with the same second
            // argument 0. The names are passed exactly as written, including
            // ACKNOLEDGE_CFG_CHANGED and the mixed-case Download names, so editing one changes the
            // name that is registered.
            _objSequenceManager.RegisterSequence("UPLOAD", 0);
            _objSequenceManager.RegisterSequence("DOWNLOAD", 0);

            _objSequenceManager.RegisterSequence("PARAMETERIZE_UPLOAD", 0);
            _objSequenceManager.RegisterSequence("PARAMETERIZE_DOWNLOAD", 0);

            _objSequenceManager.RegisterSequence("IDENTIFY_UPLOAD", 0);
            _objSequenceManager.RegisterSequence("IDENTIFY_DOWNLOAD", 0);

            _objSequenceManager.RegisterSequence("UPLOAD_FIXPOINT_OBJECTS", 0);
            _objSequenceManager.RegisterSequence("DOWNLOAD_FIXPOINT_OBJECTS", 0);

            _objSequenceManager.RegisterSequence("WRITE_S1_TRIM_HIGH", 0);
            _objSequenceManager.RegisterSequence("WRITE_S2_TRIM_HIGH", 0);
            _objSequenceManager.RegisterSequence("WRITE_S1_TRIM_LOW", 0);
            _objSequenceManager.RegisterSequence("WRITE_S2_TRIM_LOW", 0);
            _objSequenceManager.RegisterSequence("TRIMPV_DACZERO", 0);
            _objSequenceManager.RegisterSequence("TRIMPV_DACGAIN", 0);
            _objSequenceManager.RegisterSequence("RESET_TRIM_S1", 0);
            _objSequenceManager.RegisterSequence("RESET_TRIM_S2", 0);
            _objSequenceManager.RegisterSequence("READ_SIMULATE", 0);

            _objSequenceManager.RegisterSequence("READ_NEIGHBORCOUNT_NETWORKSTRENGTH_1", 0);
            _objSequenceManager.RegisterSequence("READ_NEIGHBORCOUNT_NETWORKSTRENGTH_2", 0);
            _objSequenceManager.RegisterSequence("READ_NEIGHBORCOUNT_NETWORKSTRENGTH_3", 0);
            _objSequenceManager.RegisterSequence("READ_NEIGHBORCOUNT_NETWORKSTRENGTH_4", 0);
            _objSequenceManager.RegisterSequence("READ_NEIGHBORCOUNT_NETWORKSTRENGTH_5", 0);

            _objSequenceManager.RegisterSequence("WRITE_DIAGNOSIS_SIMULATION", 0);

            _objSequenceManager.RegisterSequence("READ_DIAG_INFO", 0);

            _objSequenceManager.RegisterSequence("SET_WRITE_PROTECTION", 0);

            _objSequenceManager.RegisterSequence("ACKNOLEDGE_CFG_CHANGED", 0);

            _objSequenceManager.RegisterSequence("WRITE_PREAMBLE", 0);
            _objSequenceManager.RegisterSequence("WRITE_SQUAWK", 0);

            _objSequenceManager.RegisterSequence("RESET_BATTERY_COUNTER", 0);

            _objSequenceManager.RegisterSequence("NETWORKSETTINGS_UPLOAD", 0);
            _objSequenceManager.RegisterSequence("NETWORKSETTINGS_DOWNLOAD", 0);
            _objSequenceManager.RegisterSequence("BURSTSETTINGS_DOWNLOAD", 0);

            _objSequenceManager.RegisterSequence("READ_SENSOR2", 0);

            _objSequenceManager.RegisterSequence("DownloadNetworkID", 0);
            _objSequenceManager.RegisterSequence("DownloadNetworkID_JoinKeys", 0);

            _objSequenceManager.RegisterSequence("Download_JoinMode", 0);
            _objSequenceManager.RegisterSequence("Download_Join_Keys", 0);
        }

        private void AbortSequence()
        {
            try
            {
                // The as cast gives null both when no sequence is current and when the current one
                // is not a DTGSequence, and in either case nothing is logged or aborted.
                DTGSequence seqTemp = _seqCurrentSequence as DTGSequence;
                if (seqTemp != null)
                {
                    // The user action log is written before DOAction, so the entry is recorded
                    // even if the abort call itself throws.
                    _objExposed.GetUserActionLog().Log("Error in Starting Sequence + Abort is called for -" + seqTemp.Identifier, "");
                    seqTemp.DOAction(DRAVEVIO.DTM500.Library.Sequence.Abort);
                    DebugTrace.LogError(StrComponentName, "Abort is called for-" + seqTemp.Identifier);
                }
            }
            catch (NullReferenceException nullExp)
            {
                // A NullReferenceException from the log or abort calls is traced instead of
                // propagated, and any other exception type passes through.
                DebugTrace.LogError(StrComponentName, "Exception in aborSequence" + nullExp.Message);
            }
        }

        /// <summary>
        /// Checks one parameter by registering it, writing its current value back through
        /// PutItemValue and treating any result other than GeneralCodes.OK as invalid. On failure
        /// the entry at intCount in statusInfo gets the name, the index and a description, so the
        /// array must already hold an element at that position. If Register returns null, the check
        /// is skipped and the method returns true.
        /// </summary>
        private bool SingleDataAccessCheckValidity(DataTypeId dataTypeID, string strSVDObjectName, int intCount,
            ref StatusInformation[] statusInfo)
        {
            bool retVal = true;
            if (_objDtgItems.Register(dataTypeID, strSVDObjectName, false, DTGSVItemType.Normal) != null)
            {
                // Writing back the value just read leaves the data as it was, so the return code
                // of PutItemValue alone decides whether the parameter counts as valid.
                object value = _objDtgItems.GetItemCurrentValue(strSVDObjectName);
                GeneralCodes generalCode = _objDtgItems.PutItemValue(strSVDObjectName, value);
                if (generalCode != GeneralCodes.OK)
                {
                    retVal = false;
                    //add the information about this parameter to the response structure
                    statusInfo[intCount].description = "Value not valid for '" + strSVDObjectName + "'";
                    statusInfo[intCount].name = strSVDObjectName;
                    statusInfo[intCount].index = intCount;
                }
                // Undoes the registration made above, after both a passed and a failed check.
                _objDtgItems.UnRegister(_objDtgItems.GetItemByName(strSVDObjectName));
            }
            return retVal;
        }
    }
}
