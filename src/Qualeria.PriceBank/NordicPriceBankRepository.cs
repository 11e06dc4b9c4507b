/*
 * Reads a remote price bank through per-call query clients and maps the returned service models
 * onto the repository contracts. Each public method builds a fresh client from the stored client
 * id, secret and endpoint, blocks on the async query through Run, then hands the result to the
 * private Convert methods. Those converters share Config, whose type keys pick which
 * classification, identifier or dynamic property fills each contract field. When the fake-groups
 * flag is set, group lookups and group searches are assembled from single elements. Several
 * interface members throw NotSupportedException.
 */
using Qualeria.PriceBank.Contracts;
using PriceBankService.Client.Queries;
using PriceBankService.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Qualeria.PriceBank
{
	public class NordicPriceBankRepository : IPriceBankRepository
	{
		/// <summary>
		/// When true, GetElementGroupWithAlternativesAndChildren and the parameter form of
		/// SearchElementGroups query elements and reshape them into group models.
		/// </summary>
		bool _fakeGroups;
		/// <summary>
		/// Turns building part, chapter and milestone ids into the names the service's search
		/// filters take.
		/// </summary>
		ClassificationTranslator _translator;
		/// <summary>
		/// Reads always return an empty string and assignments are discarded; the connection is set
		/// through the constructor.
		/// </summary>
		public string ConnectionInfo { get => ""; set { } }
		/// <summary>
		/// Reads always return 10000 and assignments are discarded.
		/// </summary>
		public int Timeout { get => 10000; set { } }
		/// <summary>
		/// Supplies the type keys that every converter matches against classifications, product
		/// identifiers and dynamic property ids.
		/// </summary>
		public ClassificationConfig Config { get; set; }
		/// <summary>
		/// Client id, secret and endpoint are passed unchanged to each query client constructed in
		/// the methods below.
		/// </summary>
		string _clientId = "";
		string _secret = "";
		string _endpoint = "";
		/// <summary>
		/// Stores its arguments without checking them; a null config or translator surfaces only
		/// when a method reads it.
		/// </summary>
		public NordicPriceBankRepository(string clientId, string secret, string endPoint, ClassificationConfig config, ClassificationTranslator translator, bool fakeGroups = false)
		{
			Config = config;
			_clientId = clientId;
			_secret = secret;
			_endpoint = endPoint;
			_fakeGroups = fakeGroups;
			_translator = translator;
		}

		/// <summary>
		/// ConvertBuilding reads the building's Accounts, Elements and Posts without null checks,
		/// so a missing building or a null list throws.
		/// </summary>
		public Contracts.Building GetBuilding(Guid id)
		{
			var client = new BuildingQueries(_clientId, _secret, _endpoint);
			var result = Run(() => client.GetBuilding(id));
			return ConvertBuilding(result);
		}

		public List<Contracts.BuildingPart> GetBuildingParts()
		{
			var client = new MiscQueries(_clientId, _secret, _endpoint);
			var result = Run(client.GetBuildingParts);
			// Keeps only codes of exactly two characters, and a null code counts as empty, so "21"
			// is kept while "211" and null are dropped. Guid.Parse throws on a malformed Id.
			return result.Where(i => (i.Code ?? "").Length == 2).Select(i => new Contracts.BuildingPart() { Code = i.Code, Name = i.Text, Id = Guid.Parse(i.Id) }).ToList();
		}

		/// <summary>
		/// Always returns a Sketch for the id; SketchBytes is the first image's sketch, or null
		/// when the building has no images.
		/// </summary>
		public Sketch GetBuildingSketch(Guid id)
		{
			var client = new BuildingQueries(_clientId, _secret, _endpoint);
			var result = Run(() => client.GetBuilding(id));
			return new Contracts.Sketch()
			{
				ID = id,
				SketchBytes = result.Images.Any() ? client.GetSketch(result.Images.First()) : null
			};
		}

		/// <summary>
		/// Returns every chapter the service lists, unfiltered; a malformed Id makes Guid.Parse
		/// throw.
		/// </summary>
		public List<Contracts.Chapter> GetChapters()
		{
			var client = new MiscQueries(_clientId, _secret, _endpoint);
			var result = Run(client.GetChapters);
			return result.Select(i => new Contracts.Chapter() { Code = i.Code, Name = i.Text, Id = Guid.Parse(i.Id) }).ToList();
		}

		/// <summary>
		/// Fetches one element and converts it with ConvertElement, whose null handling covers
		/// missing classifications, properties and posts.
		/// </summary>
		public ElementWithChildren GetElement(Guid id)
		{
			var client = new ElementQueries(_clientId, _secret, _endpoint);
			var result = Run(() => client.GetElement(id));

			return ConvertElement(result);
		}

		public Contracts.ElementGroup GetElementGroup(Guid id)
		{
			// Single-group lookup isn't offered by this repository; every call throws.
			throw new NotSupportedException();
		}

		/// <summary>
		/// When _fakeGroups is set, the id is treated as a single element and wrapped in a
		/// one-alternative group with no matrix. That lets callers use group-shaped results against
		/// a service that only returns elements. If the element lookup returns null, group stays null
		/// and null is returned.
		/// </summary>
		public ElementGroupWithAlternativesAndChildren GetElementGroupWithAlternativesAndChildren(Guid id)
		{
			var client = new ElementQueries(_clientId, _secret, _endpoint);
			PriceBankService.Models.ElementGroup group = null;
			if (_fakeGroups)
			{
				var element = Run(() => client.GetElement(id));
				if (element != null)
				{
					// Null collections on the element become empty lists, because
					// ConvertElementGroup enumerates Classifications and DynamicProperties without
					// null checks. Matrix is null, so ConvertMatrix returns null for it.
					group = new PriceBankService.Models.ElementGroup()
					{
						Alternatives = new List<PriceBankService.Models.Element>() { element },
						Classifications = element.Classifications?.ToList() ?? new List<ClassificationConnection>(),
						Description = element.Description,
						Dimension = element.Dimension,
						DynamicProperties = element.DynamicProperties?.ToList() ?? new List<PriceBankService.Models.DynamicPropertyConnection>(),
						Id = element.Id,
						InternalId = element.InternalId,
						Keywords = element.Keywords?.ToList() ?? new List<string>(),
						Matrix = null,
						Name = element.Name,
						Number = element.Number,
						UnitId = element.UnitId,
						UnitName = element.UnitName,
						Version = element.Version
					};
				}
			}
			else
			{
				// Here a null group from the service also yields null from the method.
				group = Run(() => client.GetElementGroup(id));
			}
			return group == null ? null : ConvertElementGroup(group);
		}

		public Sketch GetElementSketch(Guid id)
		{
			var client = new ElementQueries(_clientId, _secret, _endpoint);
			var result = Run(() => client.GetElement(id));
			// The != true test folds a null result, null Images and an empty list into one branch
			// that returns null.
			if (result?.Images?.Any() != true)
				return null;
			return new Sketch()
			{
				ID = id,
				SketchBytes = client.GetSketch(result.Images.First())
			};
		}

		/// <summary>
		/// An iterator: nothing is fetched until the caller enumerates, and each step blocks on the
		/// service. Results from different products aren't de-duplicated, so one resource can be
		/// yielded more than once.
		/// </summary>
		public IEnumerable<Contracts.Resource> GetEquivalentProducts(Guid originId)
		{
			var client = new ResourceQueries(_clientId, _secret, _endpoint);
			var result = Run(() => client.GetResource(originId));
			// Drops products whose Id parses to originId; Guid.Parse throws on a malformed product
			// Id.
			var products = result.Products.Except(result.Products.Where(i => Guid.Parse(i.Id) == originId));
			foreach (var prod in products)
			{
				// Products without an identifier of Config.ProductIdentifierType are skipped.
				var nobb = prod.Identifiers.FirstOrDefault(i => i.Type == Config.ProductIdentifierType);
				if (nobb == null)
					continue;

				// Searches by identifier value only, in the argument order SearchResource uses
				// (text, identifier, dimension, type, start, amount), so at most the first 20 hits
				// per product are returned.
				var res = Run(() => client.SearchResources(null, nobb.Value, null, null, 0, 20));
				foreach (var r in res.Documents)
				{
					// Each hit is fetched again in full so ConvertResource sees the resource's
					// products and price.
					var full = Run(() => client.GetResource(Guid.Parse(r.Id)));
					yield return ConvertResource(full);
				}
			}
		}

		/// <summary>
		/// Also lazy: the search runs on first enumeration, and only its first 20 hits are fetched
		/// and converted.
		/// </summary>
		public IEnumerable<Contracts.Resource> GetEquivalentProducts(string nobbNumber)
		{
			var client = new ResourceQueries(_clientId, _secret, _endpoint);
			var res = Run(() => client.SearchResources(null, nobbNumber, null, null, 0, 20));
			foreach (var r in res.Documents)
			{
				var full = Run(() => client.GetResource(Guid.Parse(r.Id)));
				yield return ConvertResource(full);
			}
		}

		/// <summary>
		/// Picks the alternative whose Number ends in "0", so for "12.10" and "12.11" it returns
		/// "12.10". Single throws when no alternative or more than one matches, and a null Number
		/// throws.
		/// </summary>
		public ElementWithChildren GetMainAlternativeForGroup(Guid id)
		{
			var client = new ElementQueries(_clientId, _secret, _endpoint);
			var result = Run(() => client.GetElementGroup(id));
			return ConvertElement(result.Alternatives.Single(i => i.Number.EndsWith("0")));
		}

		/// <summary>
		/// Returns every milestone the service lists, mapped to code, text and parsed id.
		/// </summary>
		public List<Contracts.Milestone> GetMilestones()
		{
			var client = new MiscQueries(_clientId, _secret, _endpoint);
			var result = Run(client.GetMilestones);
			return result.Select(i => new Contracts.Milestone() { Code = i.Code, Name = i.Text, Id = Guid.Parse(i.Id) }).ToList();
		}

		/// <summary>
		/// Single-post lookup isn't offered here; every call throws.
		/// </summary>
		public Contracts.Post GetPost(Guid postId)
		{
			throw new NotSupportedException();
		}

		public List<Contracts.ElementPost> GetPostsForElement(Guid id)
		{
			var client = new ElementQueries(_clientId, _secret, _endpoint);
			var result = Run(() => client.GetElement(id));
			// Unlike ConvertElement, no null filter is applied here, so Posts and each entry's
			// Post must be present.
			return result.Posts.Select(i => ConvertElementPost(i)).ToList();
		}

		/// <summary>
		/// Fetches all requested posts in one service call and converts each with its resources.
		/// </summary>
		public List<PostWithResouces> GetPostsWithResources(List<Guid> postIds)
		{
			var client = new PostQueries(_clientId, _secret, _endpoint);
			var result = Run(() => client.GetPosts(postIds.ToList()));
			return result.Select(p => ConvertPostWithResources(p)).ToList();
		}

		/// <summary>
		/// ConvertPostWithResources needs non-null Classifications and Resources on the returned
		/// post.
		/// </summary>
		public PostWithResouces GetPostWithResources(Guid postId)
		{
			var client = new PostQueries(_clientId, _secret, _endpoint);
			var result = Run(() => client.GetPost(postId));
			return ConvertPostWithResources(result);
		}

		public Contracts.Resource GetResource(Guid id)
		{
			var client = new ResourceQueries(_clientId, _secret, _endpoint);
			var result = Run(() => client.GetResource(id));
			return ConvertResource(result);
		}

		/// <summary>
		/// Resource groups aren't offered here; every call throws.
		/// </summary>
		public List<ResourceGroup> GetResourceGroups()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Fetches the resources in one batch; results follow the service's order.
		/// </summary>
		public List<Contracts.Resource> GetResources(IEnumerable<Guid> ids)
		{
			var client = new ResourceQueries(_clientId, _secret, _endpoint);
			var result = Run(() => client.GetResources(ids.ToList()));
			return result.Select(r => ConvertResource(r)).ToList();
		}

		public List<Contracts.ResourceType> GetResourceTypes()
		{
			var client = new MiscQueries(_clientId, _secret, _endpoint);
			var result = Run(client.GetAllClassifications);
			// Loads every classification and keeps only those whose Type equals
			// Config.ResourceType.
			return result.Where(x => x.Type == Config.ResourceType).Select(i => new Contracts.ResourceType() { Code = i.Code, Name = i.Text, Id = Guid.Parse(i.Id) }).ToList();
		}

		public Contracts.BuildingSearchResult SearchBuildings(string searchText, string ns3457Code)
		{
			var client = new BuildingQueries(_clientId, _secret, _endpoint);
			// Always asks for the first 20 hits; TotalResult still carries the service's full
			// count.
			var result = Run(() => client.SearchBuilding(searchText, ns3457Code, 0, 20));

			return new Contracts.BuildingSearchResult()
			{
				SearchResult = result.Documents.Select(x => ConvertBuildingSearch(x)).ToList(),
				TotalResult = Convert.ToInt32(result.Count)
			};
		}

		/// <summary>
		/// keyWord reaches no service call. U-value and sound reduction arrive as text and are
		/// parsed with double.Parse under the current culture, so unreadable text throws
		/// FormatException. A null building part is handed to the translator as null.
		/// </summary>
		public Contracts.ElementGroupSearchResult SearchElementGroups(string searchText = null, BuildingType? buildingType = null, Guid? buildingPart = null, string ns8360Code = null, string uvalue = null, string fireclass = null, string soundreduction = null, string keyWord = null, int startIndex = 0, int amount = 20)
		{
			var client = new ElementQueries(_clientId, _secret, _endpoint);
			PriceBankService.Models.ElementGroupSearchResult result = null;
			if (_fakeGroups)
			{
				// In element mode buildingType isn't forwarded, so the work type filter is
				// dropped.
				var elements = Run(() => client.SearchElements(searchText, null, null, _translator.GetBuildingPartName(buildingPart), ns8360Code, uvalue == null ? (double?)null : double.Parse(uvalue), fireclass, soundreduction == null ? (double?)null : double.Parse(soundreduction), startIndex, amount));
				result = new PriceBankService.Models.ElementGroupSearchResult() { Documents = new List<ElementGroupSearch>() };
				foreach (var e in elements.Documents)
				{
					var x = new ElementGroupSearch()
					{
						Classifications = e.Classifications?.ToList() ?? new List<ClassificationConnection>(),
						Dimension = e.Dimension,
						DynamicProperties = e.DynamicProperties?.ToList() ?? new List<PriceBankService.Models.DynamicPropertyConnection>(),
						Id = e.InternalId ?? e.Id,
						Name = e.Name,
						Number = e.Number,
						Price = e.Price,
						UnitName = e.UnitName,
						Version = e.Version
					};
					result.Documents.Add(x);
				}
				// Count is copied so paging totals reflect the element search, not the number of
				// documents on this page.
				result.Count = elements.Count;
			}
			else
			{
				// ConvertBuildingType yields null for a null or unmapped type, leaving the work
				// type unfiltered.
				result = Run(() => client.SearchElementGroups(searchText, ConvertBuildingType(buildingType), _translator.GetBuildingPartName(buildingPart), ns8360Code, uvalue == null ? (double?)null : double.Parse(uvalue), fireclass, soundreduction == null ? (double?)null : double.Parse(soundreduction), startIndex, amount));
			}
			return new Contracts.ElementGroupSearchResult()
			{
				SearchResult = result.Documents.Select(i => ConvertElementGroupSearch(i)).ToList(),
				TotalResult = Convert.ToInt32(result.Count)
			};
		}

		public Contracts.PostSearchResult SearchPost(string searchText = null, BuildingType? buildingType = null, Guid? chapter = null, Guid? milestone = null, string nscode = null, string dimension = null, string keyWord = null, int startIndex = 0, int amount = 20)
		{
			var client = new PostQueries(_clientId, _secret, _endpoint);
			// buildingType and keyWord aren't forwarded. Chapter and milestone ids become names
			// through the translator before the search.
			var result = Run(() => client.SearchPosts(searchText, null, nscode, dimension, _translator.GetChapterName(chapter), _translator.GetMilestoneName(milestone), startIndex, amount));
			return new Contracts.PostSearchResult()
			{
				SearchResult = result.Documents.Select(i => new PostShort()
				{
					Dimension = i.Dimension,
					Id = Guid.Parse(i.InternalId),
					Name = i.Name,
					NS3420Code = i.Classifications.FirstOrDefault(x => x.Type == Config.PostClassificationType)?.Code,
					Price = i.Price,
					UnitName = i.UnitName
				}).ToList(),
				TotalResult = Convert.ToInt32(result.Count)
			};
		}

		public Contracts.ResourceSearchResult SearchResource(string searchText = null, string nobb = null, string nrf = null, string efo = null, string dimension = null, string keyWord = null, Guid? resourceTypeId = null, int startIndex = 0, int amount = 20)
		{
			var client = new ResourceQueries(_clientId, _secret, _endpoint);
			// nrf, efo and keyWord aren't forwarded to the service.
			var result = Run(() => client.SearchResources(searchText, nobb, dimension, resourceTypeId, startIndex, amount));
			return new Contracts.ResourceSearchResult()
			{
				SearchResult = result.Documents.Select(i => new ResourceShort()
				{
					Dimension = i.Dimension,
					Id = Guid.Parse(i.InternalId),
					Name = i.Name,
					NobbNumber = i.Identifiers.FirstOrDefault(x => x.Type == Config.ProductIdentifierType)?.Value,
					Price = i.SuggestedPrice.GetValueOrDefault(),
					UnitName = i.UnitName
				}).ToList(),
				TotalResult = Convert.ToInt32(result.Count)
			};
		}

		/// <summary>
		/// Dictionary form of the search, read with the same keys as the online repository; missing
		/// or unparsable values leave that filter unset.
		/// </summary>
		public Contracts.ElementGroupSearchResult SearchElementGroups(string searchText, IDictionary<string, string> searchParameters, int startIndex = 0, int amount = 20)
		{
			// A dictionary value of "Rehab" sets BuildingType.Rehab, while "rehab" fails the
			// case-sensitive Enum.TryParse and leaves the type unset.
			BuildingType? buildingType = null;
			Guid? buildingPart = null;
			string ns8360Code = null;
			string uvalue = null;
			string fireclass = null;
			string soundreduction = null;
			string keyWord = null;

			// A null or empty dictionary leaves every filter null, which makes this a plain text
			// search.
			if (searchParameters != null && searchParameters.Any())
			{
				if (searchParameters.TryGetValue(ElementGroupSearchParameters.BuildingPartId, out var buildingPartString) && Guid.TryParse(buildingPartString, out var buildingPartGuid))
					buildingPart = buildingPartGuid;

				if (searchParameters.TryGetValue(ElementGroupSearchParameters.BuildingType, out var buildingTypeString) && Enum.TryParse<BuildingType>(buildingTypeString, out var buildingTypeEnum))
					buildingType = buildingTypeEnum;

				searchParameters.TryGetValue(ElementGroupSearchParameters.NS8360Code, out ns8360Code);
				searchParameters.TryGetValue(ElementGroupSearchParameters.FireClass, out fireclass);
				searchParameters.TryGetValue(ElementGroupSearchParameters.KeyWord, out keyWord);
				searchParameters.TryGetValue(ElementGroupSearchParameters.SoundReduction, out soundreduction);
				// U-value and sound reduction stay as raw strings here; text that double.Parse
				// can't read throws FormatException in the called overload rather than being
				// skipped.
				searchParameters.TryGetValue(ElementGroupSearchParameters.UValue, out uvalue);
			}

			return SearchElementGroups(searchText, buildingType, buildingPart, ns8360Code, uvalue, fireclass, soundreduction, keyWord, startIndex, amount);
		}

		/// <summary>
		/// Dictionary form of the post search, with the keys "ChapterId" and "MilestoneId".
		/// </summary>
		public Contracts.PostSearchResult SearchPost(string searchText, IDictionary<string, string> searchParameters, int startIndex = 0, int amount = 20)
		{
			// Building type and keyword are read but dropped by the called overload, which passes
			// neither to the service.
			BuildingType? buildingType = null;
			Guid? chapter = null;
			Guid? milestone = null;
			string nscode = null;
			string dimension = null;
			string keyWord = null;

			if (searchParameters != null && searchParameters.Any())
			{
				if (searchParameters.TryGetValue(PostSearchParameters.BuildingType, out var buildingTypeString) && Enum.TryParse<BuildingType>(buildingTypeString, out var buildingTypeEnum))
					buildingType = buildingTypeEnum;

				if (searchParameters.TryGetValue(PostSearchParameters.ChapterId, out var chapterString) && Guid.TryParse(chapterString, out var chapterGuid))
					chapter = chapterGuid;

				if (searchParameters.TryGetValue(PostSearchParameters.MilestoneId, out var milestoneString) && Guid.TryParse(milestoneString, out var milestoneGuid))
					milestone = milestoneGuid;

				searchParameters.TryGetValue(PostSearchParameters.NSCode, out nscode);
				searchParameters.TryGetValue(PostSearchParameters.Dimension, out dimension);
				searchParameters.TryGetValue(PostSearchParameters.KeyWord, out keyWord);
			}

			return SearchPost(searchText, buildingType, chapter, milestone, nscode, dimension, keyWord, startIndex, amount);
		}

		/// <summary>
		/// Dictionary form of the resource search.
		/// </summary>
		public Contracts.ResourceSearchResult SearchResource(string searchText, IDictionary<string, string> searchParameters, int startIndex = 0, int amount = 20)
		{
			// nrf, efo and keyword are read but dropped by the called overload.
			Guid? resourceTypeId = null;
			string nobb = null;
			string nrf = null;
			string efo = null;
			string dimension = null;
			string keyWord = null;

			if (searchParameters != null && searchParameters.Any())
			{
				if (searchParameters.TryGetValue(ResourceSearchParameters.ResourceTypeId, out var resourceTypeIdString) && Guid.TryParse(resourceTypeIdString, out var resourceTypeIdGuid))
					resourceTypeId = resourceTypeIdGuid;

				searchParameters.TryGetValue(ResourceSearchParameters.Nobb, out nobb);
				searchParameters.TryGetValue(ResourceSearchParameters.Nrf, out nrf);
				searchParameters.TryGetValue(ResourceSearchParameters.Efo, out efo);
				searchParameters.TryGetValue(ResourceSearchParameters.Dimension, out dimension);
				searchParameters.TryGetValue(ResourceSearchParameters.KeyWord, out keyWord);
			}

			return SearchResource(searchText, nobb, nrf, efo, dimension, keyWord, resourceTypeId, startIndex, amount);
		}

		/// <summary>
		/// Tenant listing isn't offered here; every call throws.
		/// </summary>
		public IEnumerable<Tenant> GetTenants()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Tenant lookup isn't offered here; every call throws.
		/// </summary>
		public Tenant GetTenant(string tenantName)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Blocks until the async query finishes. Task.Run starts it on the thread pool, so its
		/// continuations don't need the caller's synchronization context and can't wait on the
		/// blocked thread. GetAwaiter().GetResult() rethrows the original exception rather than an
		/// AggregateException.
		/// </summary>
		T Run<T>(Func<Task<T>> task)
		{
			return System.Threading.Tasks.Task.Run(task).GetAwaiter().GetResult();
		}

		/// <summary>
		/// Maps a building search hit; Guid.Parse throws on a malformed Id.
		/// </summary>
		BuildingShort ConvertBuildingSearch(BuildingSearch x)
		{
			return new BuildingShort()
			{
				BuiltUpArea = x.BuiltUpArea,
				CostPrSqm = x.CostSqm,
				GenericTerms = x.Terms,
				GrossArea = x.GrossArea,
				Id = Guid.Parse(x.Id),
				Name = x.Name,
			};
		}

		/// <summary>
		/// Classifications and DynamicProperties must be non-null; the element-mode search
		/// guarantees this with empty lists. Building part code and name both come from the first
		/// Config.BuildingPartType classification.
		/// </summary>
		ElementGroupShort ConvertElementGroupSearch(ElementGroupSearch eg)
		{
			return new ElementGroupShort()
			{
				BuildingPartCode = eg.Classifications.FirstOrDefault(i => i.Type == Config.BuildingPartType)?.Code,
				BuildingPartName = eg.Classifications.FirstOrDefault(i => i.Type == Config.BuildingPartType)?.Text,
				Dimension = eg.Dimension,
				DynamicProperties = eg.DynamicProperties.Select(i => ConvertDynamicProperty(i)).ToList(),
				Name = eg.Name,
				Number = eg.Number,
				NS8360Code = eg.Classifications.FirstOrDefault(i => i.Type == Config.ElementClassificationType)?.Code,
				UnitName = eg.UnitName,
				Id = Guid.Parse(eg.Id),
			};
		}

		/// <summary>
		/// FireClass, SoundReduction and UValue are matched on the dynamic property Id, not its
		/// Name, against the Config keys. Elements stays null when Alternatives is null.
		/// </summary>
		ElementGroupWithAlternativesAndChildren ConvertElementGroup(PriceBankService.Models.ElementGroup eg)
		{
			var bp = eg.Classifications.FirstOrDefault(i => i.Type == Config.BuildingPartType);
			return new ElementGroupWithAlternativesAndChildren()
			{
				BuildingPart = bp == null ? null : new Contracts.BuildingPart() { Name = bp.Text, Code = bp.Code },
				Dimension = eg.Dimension,
				DynamicProperties = eg.DynamicProperties.Select(i => ConvertDynamicProperty(i)).ToList(),
				Elements = eg.Alternatives?.Select(i => ConvertElement(i)).ToList(),
				FireClass = eg.DynamicProperties.FirstOrDefault(i => i.Id == Config.FireclassType)?.Value,
				Name = eg.Name,
				Number = eg.Number,
				NS8360Code = eg.Classifications.FirstOrDefault(i => i.Type == Config.ElementClassificationType)?.Code,
				SoundReduction = eg.DynamicProperties.FirstOrDefault(i => i.Id == Config.SoundReductionType)?.Value,
				UnitID = eg.UnitId,
				UnitName = eg.UnitName,
				UValue = eg.DynamicProperties.FirstOrDefault(i => i.Id == Config.UValueType)?.Value,
				Id = Guid.Parse(eg.InternalId ?? eg.Id),
				Matrix = ConvertMatrix(eg.Matrix),
			};
		}

		/// <summary>
		/// A null matrix yields null. Both AlternativeID and ElementID come from the cell's
		/// ElementID, and a null ElementID gives Guid.Empty for both.
		/// </summary>
		Contracts.AlternativeMatrix ConvertMatrix(PriceBankService.Models.AlternativeMatrix matrix)
		{
			return matrix == null ? null : new Contracts.AlternativeMatrix()
			{
				GroupID = Guid.Parse(matrix.GroupID),
				GroupName = matrix.GroupName,
				HeaderRow = new Contracts.HeaderRow()
				{
					AlternativeText = matrix.HeaderRow.AlternativeText,
					Columns = matrix.HeaderRow.Columns.Select(i => new Contracts.HeaderColumnItem() { DisplayText = i.DisplayText }).ToList(),
					Dimension = matrix.HeaderRow.Dimension,
				},
				Rows = matrix.Rows.Select(i => new Contracts.MatrixRow()
				{
					AlternativeText = i.AlternativeText,
					Dimension = i.Dimension,
					Columns = i.Columns.Select(x => new Contracts.AlternativeColumnItem()
					{
						AlternativeID = x.ElementID != null ? Guid.Parse(x.ElementID) : Guid.Empty,
						ElementID = x.ElementID != null ? Guid.Parse(x.ElementID) : Guid.Empty,
						Price = x.Price,
					}).ToList()
				}).ToList()
			};
		}

		/// <summary>
		/// Tolerates null Classifications, DynamicProperties and Posts, and skips post entries
		/// whose Post is null. Price and UnitPrice both take the element's price.
		/// </summary>
		ElementWithChildren ConvertElement(PriceBankService.Models.Element element)
		{
			var bp = element.Classifications?.FirstOrDefault(i => i.Type == Config.BuildingPartType);
			return new ElementWithChildren()
			{
				AdjustmentFactor = ConvertAdjustmentFactor(element.AdjustmentFactors),
				BuildingPart = bp == null ? null : new Contracts.BuildingPart() { Name = bp.Text, Code = bp.Code },
				Dimension = element.Dimension,
				Id = Guid.Parse(element.InternalId ?? element.Id),
				Name = element.Name,
				NS8360Code = element.Classifications?.FirstOrDefault(i => i.Type == Config.ElementClassificationType)?.Code,
				Number = element.Number,
				Price = element.Price,
				UnitID = element.UnitId,
				UnitName = element.UnitName,
				UnitPrice = element.Price,
				DynamicProperties = element.DynamicProperties?.Select(i => ConvertDynamicProperty(i)).ToList() ?? new List<Contracts.DynamicPropertyConnection>(),
				Posts = element.Posts?.Where(p => p.Post != null).Select(p => ConvertElementPost(p)).ToList() ?? Enumerable.Empty<Contracts.ElementPost>().ToList(),
			};
		}

		/// <summary>
		/// Copies only Name and Value; the property Id used for matching in ConvertElementGroup
		/// isn't carried over.
		/// </summary>
		private static Contracts.DynamicPropertyConnection ConvertDynamicProperty(PriceBankService.Models.DynamicPropertyConnection i)
		{
			return new Contracts.DynamicPropertyConnection()
			{
				Name = i.Name,
				Value = i.Value
			};
		}

		/// <summary>
		/// Price is unit price times amount, with a missing amount counted as zero: a post priced
		/// 250 with amount 1.5 gives 375. Amount keeps its null. p.Post must be non-null.
		/// </summary>
		Contracts.ElementPost ConvertElementPost(PriceBankService.Models.ElementPost p)
		{
			return new Contracts.ElementPost()
			{
				Amount = p.Amount,
				Price = p.Post.Price * (decimal)p.Amount.GetValueOrDefault(),
				UnitPrice = p.Post.Price,
				Order = p.Order,
				Post = ConvertPostWithResources(p.Post)
			};
		}

		/// <summary>
		/// Classifications and Resources must be non-null, while DynamicProperties may be null.
		/// Chapter, milestone and NS3420 values each come from the first classification of their
		/// Config type.
		/// </summary>
		PostWithResouces ConvertPostWithResources(PriceBankService.Models.Post p)
		{
			return new PostWithResouces()
			{
				AdjustmentFactor = ConvertAdjustmentFactor(p.AdjustmentFactors),
				ChapterCode = p.Classifications.FirstOrDefault(i => i.Type == Config.ChapterType)?.Code,
				ChapterName = p.Classifications.FirstOrDefault(i => i.Type == Config.ChapterType)?.Text,
				Description = p.Description,
				Dimension = p.Dimension,
				DynamicProperties = p.DynamicProperties?.Select(i => ConvertDynamicProperty(i)).ToList() ?? Enumerable.Empty<Contracts.DynamicPropertyConnection>().ToList(),
				UnitName = p.UnitName,
				Id = Guid.Parse(p.Id),
				MilestoneName = p.Classifications.FirstOrDefault(i => i.Type == Config.MilestoneType)?.Text,
				Name = p.Name,
				NS3420Code = p.Classifications.FirstOrDefault(i => i.Type == Config.PostClassificationType)?.Code,
				Price = p.Price,
				Resources = p.Resources.Select(i => ConvertPostResource(i)).ToList()
			};
		}

		/// <summary>
		/// SuggestedPrice is nullable, so a missing price leaves both UnitPrice and Price null
		/// rather than zero; with price 40 and usage 2.5, Price is 100.
		/// </summary>
		Contracts.PostResource ConvertPostResource(PriceBankService.Models.PostResource i)
		{
			return new Contracts.PostResource()
			{
				Amount = Convert.ToDouble(i.Usage),
				AmountTariff = (double?)i.TariffUsage,
				UnitPrice = i.Resource.SuggestedPrice,
				Price = i.Resource.SuggestedPrice * i.Usage,
				Resource = ConvertResource(i.Resource)
			};
		}

		/// <summary>
		/// Price defaults to 0 when there is no suggested price. NobbNumber looks only at the first
		/// product, whose Identifiers must be non-null.
		/// </summary>
		private Contracts.Resource ConvertResource(PriceBankService.Models.Resource i)
		{
			return new Contracts.Resource()
			{
				Dimension = i.Dimension,
				Id = Guid.Parse(i.Id),
				Name = i.Name,
				Price = i.SuggestedPrice.GetValueOrDefault(),
				ResourceTypeCode = i.TypeCode,
				ResourceTypeName = i.TypeName,
				UnitName = i.UnitName,
				NobbNumber = i.Products?.FirstOrDefault()?.Identifiers.FirstOrDefault(x => x.Type == Config.ProductIdentifierType)?.Value
			};
		}



		/// <summary>
		/// Accounts, Elements and Posts must all be non-null; GrossArea and GrossVolume are
		/// converted to double.
		/// </summary>
		private Contracts.Building ConvertBuilding(PriceBankService.Models.Building b)
		{
			return new Contracts.Building()
			{
				Accounts = b.Accounts.Select(x => ConvertBuildingAccount(x)).ToList(),
				BuiltUpArea = b.BuiltUpArea,
				Elements = b.Elements.Select(x => ConvertBuildingElement(x)).ToList(),
				GenericTerms = b.Terms,
				GenericTermsFDV = b.TermsFDV,
				GrossArea = Convert.ToDouble(b.GrossArea),
				GrossVolume = Convert.ToDouble(b.GrossVolume),
				Id = Guid.Parse(b.Id),
				InDoorWallArea = b.InDoorWallArea,
				Name = b.Name,
				NumberOfFloors = b.FloorCount,
				NumberOfParkingSpaces = b.ParkingSpacesCount,
				OutsideWallArea = b.OutsideWallArea,

				Posts = b.Posts.Select(x => ConvertBuildingPost(x)).ToList()
			};
		}

		/// <summary>
		/// StandardId is parsed as a Guid and throws if malformed; Post goes through the same
		/// conversion as standalone posts.
		/// </summary>
		Contracts.BuildingPost ConvertBuildingPost(PriceBankService.Models.BuildingPost x)
		{
			return new Contracts.BuildingPost()
			{
				Amount = Convert.ToDouble(x.Amount),
				Post = ConvertPostWithResources(x.Post),
				StandardId = Guid.Parse(x.StandardId),
				StandardName = x.StandardName,
				UnitPrice = x.UnitPrice
			};
		}

		/// <summary>
		/// StandardId is copied as it stands here, while posts and accounts parse theirs; Element
		/// goes through ConvertElement.
		/// </summary>
		Contracts.BuildingElement ConvertBuildingElement(PriceBankService.Models.BuildingElement x)
		{
			return new Contracts.BuildingElement()
			{
				Amount = Convert.ToDouble(x.Amount),
				Element = ConvertElement(x.Element),
				StandardId = x.StandardId,
				StandardName = x.StandardName,
				UnitPrice = x.UnitPrice
			};
		}

		/// <summary>
		/// Each account needs a BuildingPart with a parseable Id and StandardId.
		/// </summary>
		private static Contracts.BuildingAccount ConvertBuildingAccount(PriceBankService.Models.BuildingAccount x)
		{
			return new Contracts.BuildingAccount()
			{
				BuildingPart = new Contracts.BuildingPart() { Code = x.BuildingPart.Code, Id = Guid.Parse(x.BuildingPart.Id), Name = x.BuildingPart.Name },
				CostPrSqm = x.CostPrSqm,
				Description = x.Description,
				StandardId = Guid.Parse(x.StandardId),
				StandardName = x.StandardName
			};
		}

		/// <summary>
		/// A null or empty list yields null. Otherwise indexes 0 to 8 are read, so fewer than nine
		/// entries throw ArgumentOutOfRangeException and entries past nine are ignored. Id is new
		/// on every call, so converting the same data twice gives different ids.
		/// </summary>
		Contracts.AdjustmentFactor ConvertAdjustmentFactor(List<PriceBankService.Models.AdjustmentFactor> adjustmentFactors)
		{
			return adjustmentFactors == null || !adjustmentFactors.Any() ? null : new Contracts.AdjustmentFactor()
			{
				Factor1 = adjustmentFactors[0].Factor,
				Factor2 = adjustmentFactors[1].Factor,
				Factor3 = adjustmentFactors[2].Factor,
				Factor4 = adjustmentFactors[3].Factor,
				Factor5 = adjustmentFactors[4].Factor,
				Factor6 = adjustmentFactors[5].Factor,
				Factor7 = adjustmentFactors[6].Factor,
				Factor8 = adjustmentFactors[7].Factor,
				Factor9 = adjustmentFactors[8].Factor,
				Id = Guid.NewGuid()
			};
		}



		/// <summary>
		/// Maps the three known building types one to one; null or any other value returns null,
		/// which applies no work type filter.
		/// </summary>
		PriceBankService.Client.Queries.WorkTypeCode? ConvertBuildingType(BuildingType? buildingType)
		{
			switch (buildingType)
			{
				case Contracts.BuildingType.Construction:
					return PriceBankService.Client.Queries.WorkTypeCode.Construction;

				case Contracts.BuildingType.Rehab:
					return PriceBankService.Client.Queries.WorkTypeCode.Rehab;

				case Contracts.BuildingType.Demolition:
					return PriceBankService.Client.Queries.WorkTypeCode.Demolition;
			}

			return null;
		}


	}
}
