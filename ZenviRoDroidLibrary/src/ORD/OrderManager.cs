using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.Sqlite;
using ZenviRo.Droid.Library.ORM;

namespace ORD
{
	/// <summary>
	/// Saving orders with their lines and promotions, the payment types a contract allows, and the
	/// promotion engine that works out what an order earns.
	/// </summary>
	public partial class OrderManager
	{
		/// <summary>
		/// What OrderAndCustomerBalanceSave saved. IsTransactionOk is false when a save failed; the
		/// order's errors then say why.
		/// </summary>
		public class SaveResult
		{
			public bool IsTransactionOk { get; set; }
			public bool IsOrderSave { get; set; }
			public bool IsCustomerBalanceSave { get; set; }
		}

		/// <summary>
		/// Every payment type; an order under a contract with a payment type gets that one and keeps
		/// it, otherwise the rep chooses.
		/// </summary>
		public static AvailablePaymentTypeHolder GetPaymentTypes(CUS.ContractCustomer contractCustomer)
		{
			var holder = new AvailablePaymentTypeHolder
			{
				AvailablePaymentTypes = ACC.PaymentType.RetrieveAll(),
				AllowChangingPaymentType = true
			};

			if (contractCustomer != null)
			{
				long? idPaymentType = (long?)contractCustomer.PaymentType;
				if (holder.AvailablePaymentTypes.Any(pt => pt.IdPaymentType == idPaymentType))
				{
					holder.DefaultPaymentType = idPaymentType;
					holder.AllowChangingPaymentType = false;
				}
			}

			return holder;
		}

		/// <summary>
		/// Saves the order with its lines and their promotions in one transaction, all to be sent
		/// again. Lines and promotions taken off before they were ever stored are not saved.
		/// </summary>
		public static bool OrderSave(Order order)
		{
			using (SqliteTransaction transaction = DbUtils.SfaDb.BeginTransaction())
			{
				if (!order.Save())
					return false;

				foreach (OrderDetail orderDetail in order.OrderDetails.Where(d => d.Valid || d.IdOrderDetail.HasValue))
				{
					orderDetail.IdOrder = order.IdOrder;
					orderDetail.VrFlSent = false;
					orderDetail.Save();

					foreach (OrderDetailPromo promotion in orderDetail.Promotions.Where(p => p.Valid || p.IdOrderDetailPromo.HasValue))
					{
						promotion.IdOrderDetail = orderDetail.IdOrderDetail;
						promotion.VrFlSent = false;
						promotion.Save();
					}
				}

				transaction.Commit();
			}
			return true;
		}

		/// <summary>
		/// Saves the order when it has lines (or was stored before) and the stock count when it has
		/// counted lines. The rep is warned about ordered lines that have no price.
		/// </summary>
		public static SaveResult OrderAndCustomerBalanceSave(Order order, STO.CustomerBalance customerBalance)
		{
			var result = new SaveResult();

			order.Warnings.Clear();
			foreach (OrderDetail orderDetail in order.OrderDetails.Where(d => d.Valid && d.OrderDetailType == OrderDetailTypes.Product && !d.MtPriceUnit.HasValue))
				order.Warnings.Add(string.Format("{0} {1} has no price.", orderDetail.VrDsProductNo, orderDetail.VrDsProduct));

			if (order.IdOrder.HasValue || order.OrderDetails.Any(d => d.Valid))
			{
				result.IsOrderSave = OrderSave(order);
				if (!result.IsOrderSave)
					return result;
			}

			if (customerBalance.Details.Any(d => d.Valid))
			{
				result.IsCustomerBalanceSave = STO.CountingManager.CustomerBalanceSave(customerBalance, null);
				if (!result.IsCustomerBalanceSave)
				{
					order.Errors.AddRange(customerBalance.Errors);
					return result;
				}
			}

			result.IsTransactionOk = true;
			return result;
		}

		/// <summary>
		/// Runs the promotions over the order's product lines. For each rule the lines meet, a
		/// discount is applied when its type is automatic or the rep chose it, else offered
		/// (DiscountOptions); free goods not on the order yet are offered (FreeProductOptions), and
		/// added at once when automatic and of one product. Free goods of rules the order no longer
		/// meets are taken off. Then the lines' amounts are worked out again.
		/// </summary>
		public static void CalculateOrders(Order order, List<PRM.Promotion> promotions)
		{
			order.FreeProductOptions.Clear();
			order.DiscountOptions.Clear();

			List<OrderDetail> productLines = order.OrderDetails.Where(d => d.Valid && d.OrderDetailType == OrderDetailTypes.Product).ToList();

			// The discounts are worked out anew: those on the lines are set aside and taken up again
			// below while still earned.
			foreach (OrderDetailPromo promotion in productLines.SelectMany(d => d.Promotions).Where(p => !p.FlFree))
				promotion.Valid = false;

			foreach (PRM.Promotion promotion in promotions)
			{
				PRM.ApplicationModes? applicationMode = promotion.PromotionType?.ApplicationMode;

				foreach (PRM.PromotionRule rule in promotion.Rules)
				{
					bool fulfilled = rule.IsFulfilledBy(productLines);
					List<OrderDetail> matchingLines = rule.MatchingLines(productLines);

					foreach (PRM.PromotionReward reward in rule.Rewards)
					{
						List<OrderDetail> freeLines = order.OrderDetails
							.Where(d => d.Valid && d.OrderDetailType == OrderDetailTypes.FreeProduct && d.Promotions.Any(p => p.Valid && IsReward(p.IdPromotion, p.IdPromotionRule, p.IdPromotionReward, reward, rule)))
							.ToList();

						if (!fulfilled)
						{
							freeLines.ForEach(d => d.Valid = false);
							continue;
						}

						if (reward.IsDiscount)
						{
							bool chosen = applicationMode == PRM.ApplicationModes.Automatic
								|| order.SelectedOptions.Any(so => IsReward(so.IdPromotion, so.IdPromotionRule, so.IdPromotionReward, reward, rule));

							if (chosen)
								ApplyDiscount(promotion, rule, reward, matchingLines);
							else
								order.DiscountOptions.Add(new PRM.PromoDiscountOptions
								{
									IdPromotion = promotion.IdPromotion,
									IdPromotionRule = rule.IdPromotionRule,
									IdPromotionReward = reward.IdPromotionReward,
									DsReward = reward.DsRewardDescription,
									MtDiscountRate = reward.MtDiscountRate,
									ApplicationMode = applicationMode
								});
						}
						else if (!freeLines.Any())
						{
							var option = new PRM.PromoFreeProductOptions
							{
								IdPromotion = promotion.IdPromotion,
								IdPromotionRule = rule.IdPromotionRule,
								IdPromotionReward = reward.IdPromotionReward,
								IdProduct = reward.IdProduct,
								IdProductGroup = reward.IdProductGroup,
								IdUnit = reward.IdUnit,
								MtQuantity = reward.MtQuantity,
								DsInfo = reward.DsRewardDescription,
								ApplicationMode = applicationMode
							};

							if (applicationMode == PRM.ApplicationModes.Automatic && reward.IdProduct.HasValue)
								AddFreeOptionAsOrderDetail(order, option, reward.IdProduct, (long?)reward.MtQuantity);
							else
								order.FreeProductOptions.Add(option);
						}
					}
				}
			}

			// Set-aside discounts that were not taken up again go; stored ones stay, not valid, to be
			// sent as removed.
			foreach (OrderDetail orderDetail in productLines)
				orderDetail.Promotions.RemoveAll(p => !p.Valid && !p.IdOrderDetailPromo.HasValue);

			Order.CalculateOrderDetails(order.OrderDetails, false);
		}

		/// <summary>
		/// Adds the free goods of an option as a free line of the product, priced like any line and
		/// discounted in full by the promotion.
		/// </summary>
		public static void AddFreeOptionAsOrderDetail(Order order, PRM.PromoFreeProductOptions freeProductOption, long? idProduct, long? quantity)
		{
			PRD.ProductCache product = PRD.ProductCache.GetInstance(idProduct);
			long? idUnit = freeProductOption.IdUnit ?? product.IdUnitSales;
			PRD.ProductUnit productUnit = product.Units.FirstOrDefault(u => u.IdUnit == idUnit);
			CUS.PriceHolder price = order.CustomerDelivery.RetrieveSingleCustomerPrice(order.Contract, idProduct, idUnit);

			var orderDetail = new OrderDetail
			{
				Valid = true,
				DsProcessNo = Guid.NewGuid().ToString(),
				OrderDetailType = OrderDetailTypes.FreeProduct,
				OrderDetailStatus = OrderStatuses.Valid,
				IdProduct = idProduct,
				IdUnit = idUnit,
				MtQuantity = quantity,
				VrProductType = product.ProductType,
				VrDsProduct = product.DsProduct,
				VrDsProductNo = product.DsProductNo,
				MtQuantityBilled = 0,
				MtQuantityShipped = 0,
				MtDiscountCustomerRate = 0,
				MtDiscountCustomer = 0,
				MtDiscountCustomerWithVat = 0,
				MtPriceUnit = price?.MtPrice,
				MtPriceUnitWithVat = price?.MtPriceWithVat,
				MtTaxRate = price?.MtTaxRate
			};
			orderDetail.MtPriceGross = orderDetail.MtPriceUnit.GetValueOrDefault() * orderDetail.MtQuantity.GetValueOrDefault();
			orderDetail.MtPriceGrossWithVat = orderDetail.MtPriceUnitWithVat.GetValueOrDefault() * orderDetail.MtQuantity.GetValueOrDefault();
			orderDetail.MtWeightNet = orderDetail.MtQuantity * productUnit?.MtWeightNet;
			orderDetail.MtWeightGross = orderDetail.MtQuantity * productUnit?.MtWeightGross;

			orderDetail.Promotions.Add(new OrderDetailPromo
			{
				IdPromotion = freeProductOption.IdPromotion,
				IdPromotionRule = freeProductOption.IdPromotionRule,
				IdPromotionReward = freeProductOption.IdPromotionReward,
				IdPromotionType = PRM.Promotion.GetInstance(freeProductOption.IdPromotion)?.IdPromotionType,
				MtPromotionRate = 100,
				MtMaxDiscountRate = 100,
				MtCompanyShare = PRM.PromotionReward.GetInstance(freeProductOption.IdPromotionReward)?.MtCompanyShare,
				FlFree = true,
				Valid = true
			});

			order.OrderDetails.Add(orderDetail);
			Order.CalculateOrderDetails(order.OrderDetails, false);
		}

		static bool IsReward(long? idPromotion, long? idPromotionRule, long? idPromotionReward, PRM.PromotionReward reward, PRM.PromotionRule rule) =>
			idPromotion.Equals(rule.IdPromotion) && idPromotionRule.Equals(rule.IdPromotionRule) && idPromotionReward.Equals(reward.IdPromotionReward);

		/// <summary>Puts the reward's rate on each line the rule counts, taking up the line's earlier entry of it.</summary>
		static void ApplyDiscount(PRM.Promotion promotion, PRM.PromotionRule rule, PRM.PromotionReward reward, List<OrderDetail> orderDetails)
		{
			foreach (OrderDetail orderDetail in orderDetails)
			{
				OrderDetailPromo detailPromotion = orderDetail.Promotions.FirstOrDefault(p => !p.FlFree && IsReward(p.IdPromotion, p.IdPromotionRule, p.IdPromotionReward, reward, rule));
				if (detailPromotion == null)
				{
					detailPromotion = new OrderDetailPromo
					{
						IdPromotion = promotion.IdPromotion,
						IdPromotionRule = rule.IdPromotionRule,
						IdPromotionReward = reward.IdPromotionReward,
						IdPromotionType = promotion.IdPromotionType
					};
					orderDetail.Promotions.Add(detailPromotion);
				}

				detailPromotion.MtPromotionRate = reward.MtDiscountRate;
				detailPromotion.MtMaxDiscountRate = reward.MtDiscountRate;
				detailPromotion.MtCompanyShare = reward.MtCompanyShare;
				detailPromotion.Valid = true;
			}
		}
	}
}
