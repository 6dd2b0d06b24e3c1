using System;
using System.Collections.Generic;
using System.Linq;

namespace ORD
{
	/// <summary>
	/// The products a customer may be offered, and when there are none, why: the first step of the
	/// filter that left nothing.
	/// </summary>
	public partial class ProductFilterResult
	{
		public List<PRD.ProductCache> Products { get; set; } = new List<PRD.ProductCache>();

		public string EmptyReason { get; set; } = string.Empty;

		/// <summary>The products of the main range on the day that the customer may be offered.</summary>
		public static ProductFilterResult GetMainProductCoverage(DateTime date, CUS.Customer customer)
		{
			var result = new ProductFilterResult();
			List<PRD.ProductCache> products = PRD.ProductCache.RetrieveAll();

			// Each step narrows the list; the reason kept is that of the step that emptied it.
			Action<string> logEmptyReason = reason =>
			{
				if (string.IsNullOrEmpty(result.EmptyReason) && !products.Any())
					result.EmptyReason = reason;
			};

			logEmptyReason("There are no products.");

			products = products.Where(p => p.RetrieveMainProductCoverage(date).Any()).ToList();
			logEmptyReason("No product is in the main range.");

			// Direct customers buy products enabled for them under their primary GTIN; a dealer's
			// customers buy products enabled for indirect sale that the dealer has a code for.
			if (customer.IsDirectCustomer)
			{
				products = products.Where(p => p.FlEnabledForDirect).ToList();
				logEmptyReason("No product is enabled for direct customers.");

				products = products.Where(p => p.FlPrimaryGtin).ToList();
				logEmptyReason("No product for direct customers has a primary GTIN.");
			}
			else
			{
				products = products.Where(p => p.FlEnabledForIndirect).ToList();
				logEmptyReason("No product is enabled for indirect customers.");

				products = products.Where(p => p.IsHasDealerCode(customer.IdDealer)).ToList();
				logEmptyReason("The customer's dealer has no code for any product.");
			}

			result.Products = products;
			return result;
		}

		/// <summary>The products a stock count at the customer covers on the day.</summary>
		public static ProductFilterResult GetMainProductCoverageForStock(DateTime date, CUS.Customer customer) => GetMainProductCoverage(date, customer);
	}
}
