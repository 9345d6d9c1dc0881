/*
 * Prices an internet session from active rate-plan slots that are read from the database once and
 * cached in static fields. CalculateInternetUsageAmount loads the slots on first use and charges
 * the last slot's price for each full span of that slot's upper bound. It then adds the price of
 * the slot that the leftover minutes fall in and rounds the sum. FillGuestRatePlanList fills the
 * slot array and records the last row's bound and price, which the whole-span loop depends on.
 * Because it is public, calling it again reloads the cache.
 */
using System;
using System.Data;
using GaldaRio;
using GaldaRio.Data;
using GaldaRio.DataType;
using CCMEntities;
using CCMDAL;
using CCMBusiness;

namespace CCMBusiness
{
    public class Calculator
    {

        /// <summary>
        /// Cached slots, where null means not loaded yet. A query that returns no rows leaves an
        /// empty array that is not null, so FillData never retries the load after that.
        /// </summary>
        private static RatePlanDetail[] ratePlanList = null;

        /// <summary>
        /// Upper minute bound and price of the last row the query returned, in the table's own row
        /// order. Both stay zero until a load sets them, and while the bound is zero every session
        /// prices at 0.
        /// </summary>
        private static int ToMinOfLastSlot = 0;
        private static double PriceOfLastSlot = 0;

        private static void FillData()
        {
            if (ratePlanList == null)
                FillGuestRatePlanList();
        }

        /// <summary>
        /// Calculate Session Usage amount
        public static double CalculateInternetUsageAmount(DateTime xiSessionStartTime, int xiTotalMinutesSpend)
        {
            if (xiTotalMinutesSpend < 0)
                return 0;

            double totalUsageAmount = 0.0;

            FillData();
            // A zero-minute session is billed as one minute, so it still falls inside the first
            // slot.
            xiTotalMinutesSpend = (xiTotalMinutesSpend == 0 ? 1 : xiTotalMinutesSpend);

            if (ToMinOfLastSlot > 0)
            {
                // Example: the last slot has bound 60 and price 30, and the session is 150
                // minutes. Two passes each add 30 and leave 30 minutes, which are priced by their
                // own slot. With a (0,30] slot at 20, the total is 80.
                while (xiTotalMinutesSpend > ToMinOfLastSlot)
                {
                    totalUsageAmount += PriceOfLastSlot;
                    xiTotalMinutesSpend -= ToMinOfLastSlot;
                }


                // The loop uses a strict >, so a leftover exactly equal to the last bound is
                // priced here, by the last slot itself, and not by another pass.
                totalUsageAmount += GetGuestRatePlanUsageAmount(xiTotalMinutesSpend);
                totalUsageAmount += GetUsageAmountInHappyHours(xiSessionStartTime.AddMinutes(xiTotalMinutesSpend));

                //Rounding to maximum digit as per system setting
                totalUsageAmount = Math.Round(totalUsageAmount, GaldaRio.ZalrodexConstants.NoOfDigitAfterDecimal);
            }
            return totalUsageAmount;
        }

        /// <summary>
        /// Get Guest Rate Plan Price
        /// <param name="xiTotalMinutesSpend">minutes spend</param>
        /// <returns>price</returns>
        private static double GetGuestRatePlanUsageAmount(int xiTotalMinutesSpend)
        {
            double rateOfUsage = 0.0;

            if (ratePlanList == null)
            {
                FillGuestRatePlanList();
            }

            if (ratePlanList != null)
            {
                foreach (RatePlanDetail objRateplan in ratePlanList)
                {
                    // Slots are open at FromMin and closed at ToMin, so a count on a boundary
                    // belongs to the lower slot. The first matching slot wins, and no match adds
                    // 0.
                    if (xiTotalMinutesSpend > objRateplan.FromMin && xiTotalMinutesSpend <= objRateplan.ToMin)
                    {
     
                        rateOfUsage = Convert.ToDouble(objRateplan.Price);
                        break;
                    }
                }
            }

            return rateOfUsage;
        }

        /// <summary>
        /// Get  Rate Plan Price During Happy Hours
        /// <param name="xiTotalTimeSpend">Total Time Spend</param>
        /// <returns>price</returns>
        private static double GetUsageAmountInHappyHours(DateTime xiTotalTimeSpend)
        {
            double rateOfUsage = 0.0;

            return rateOfUsage;
        }

        /// <summary>
        /// Get Guest Rate Plan from Database
        public static void FillGuestRatePlanList()
        {
            DataTable ratePlanDetailTable = null;
            // Only active rows are loaded. The boolean is written into the filter text through
            // String.Format.
            String selectFilter = String.Format("{0} = {1}", RatePlanDetailEntity.Property.Active, true);
            CProcessingStatus res = RatePlanDetailBO.selectEntities(selectFilter, out ratePlanDetailTable);
            // If the select fails or gives no table, the cache and the last-slot values keep
            // whatever they held before.
            if (res.ProcessingStatus == CProcessingStatus.Status.Success)
            {
                if (ratePlanDetailTable != null)
                {
                    ratePlanList = new RatePlanDetail[ratePlanDetailTable.Rows.Count];
                    for (int i = 0; i < ratePlanDetailTable.Rows.Count; i++)
                    {
                        DataRow ratePlanRow = ratePlanDetailTable.Rows[i];
                        RatePlanDetail objRateDetail = new RatePlanDetail();
                        objRateDetail.FromMin = StringUtils.ObjectToInteger(ratePlanRow[RatePlanDetailEntity.Property.FromMin]);
                        objRateDetail.ToMin = StringUtils.ObjectToInteger(ratePlanRow[RatePlanDetailEntity.Property.ToMin]);
                        objRateDetail.Price = StringUtils.ObjectToDouble(ratePlanRow[RatePlanDetailEntity.Property.Price]);
                        ratePlanList[i] = objRateDetail;

                        if (i == ratePlanDetailTable.Rows.Count - 1)
                        {
                            ToMinOfLastSlot = objRateDetail.ToMin;
                            PriceOfLastSlot = Convert.ToDouble(objRateDetail.Price);
                        }
                    }

                }
            }
        }
    }
}
