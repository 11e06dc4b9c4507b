/*
 * Wraps price-bank data in view models that implement IPriceBankItem: ElementItem over an element,
 * PostItem over each of its posts, ResourceItem over each post's resources. Posts and Resources
 * build new items on every enumeration and turn null amounts into 0. ElementItem receives its
 * element either directly through the second constructor or, with the first, by calling
 * Initialize, which fetches the group's main alternative from the repository. Until Element is
 * set, ID, Name and the other pass-through properties cannot be read.
 */
using Qualeria.PriceBank.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Qualeria.PriceBank
{
    /// <summary>
    /// Brukes som viewmodel for elementer. Element kan være initialisert med et Element-objekt som inneholder stykkliste
    /// eller med KatalogID som vil da laste ned elementet først.
    /// </summary>
    public class ElementItem : IPriceBankItem
    {
        /// <summary>
        /// Set only by the first constructor and used only by Initialize.
        /// </summary>
        IPriceBankRepository _repository;
        Guid? _groupId;

        public ElementWithChildren Element { get; set; }
        public decimal UnitPrice { get; set; }
        public BuildingType BuildingType { get; set; }

        /// <summary>
        /// Yields nothing when Element or its Posts is null. Otherwise posts are sorted by Order
        /// with null orders first, then null Order and Amount become 0; orders null, 2, 1 give
        /// items with Order 0, 1, 2.
        /// </summary>
        public IEnumerable<PostItem> Posts
        {
            get
            {
                if(Element != null && Element.Posts != null)
                {
                    foreach(var post in Element.Posts.OrderBy(i => i.Order))
                    {
                        yield return new PostItem
                        {
                            Post = post.Post,
                            Amount = post.Amount ?? 0,
                            Order = post.Order ?? 0
                        };
                    }
                    
                }
            }
        }

        public AdjustmentFactorItem SelectedFactor { get; set; }
        public string BuildingPartCode { get; set; }
        public bool IsInitialized { get; set; }

        /// <summary>
        /// Changing this before calling Initialize changes which group is fetched.
        /// </summary>
        public Guid? GroupId { get => _groupId; set => _groupId = value; }

        /// <summary>
        /// Leaves Element null and IsInitialized false until Initialize succeeds.
        /// </summary>
        public ElementItem(IPriceBankRepository repository, Guid? groupId, BuildingType type)
        {
            IsInitialized = false;
            _repository = repository;
            _groupId = groupId;
            BuildingType = type;
        }

        /// <summary>
        /// The element must be non-null, since SetValues reads its Price. No repository is stored,
        /// so Initialize does nothing for such an item.
        /// </summary>
        public ElementItem(ElementWithChildren element, AdjustmentFactorItem selectedFactor, BuildingType type)
        {
            SelectedFactor = selectedFactor;
            BuildingType = type;
            SetValues(element);
        }

        /// <summary>
        /// Does nothing without a repository or group id, or when the repository returns null.
        /// Calling it again fetches again and overwrites the values.
        /// </summary>
        public void Initialize()
        {
            if( _repository != null && _groupId.HasValue)
            {
                var element = _repository.GetMainAlternativeForGroup(_groupId.Value);
                if(element != null)
                {
                    SetValues(element);
                }
            }
        }

        /// <summary>
        /// A null Price gives UnitPrice 0, and a missing building part gives a null
        /// BuildingPartCode.
        /// </summary>
        private void SetValues(ElementWithChildren element)
        {
            Element = element;
            UnitPrice = element.Price ?? 0;
            BuildingPartCode = element.BuildingPart?.Code;
            IsInitialized = true;
        }

        public Guid? ID => Element.Id;
        public string Name => Element.Name;
        public string Dimension => Element.Dimension;
        public string UnitName => Element.UnitName;
        public decimal? Price => Element.Price;
    }

    public class PostItem : IPriceBankItem
    {
        public PostWithResouces Post { get; set; }
        public double Amount { get; set; }
        public decimal? UnitPrice { get; set; }
        public int Order { get; set; }

        /// <summary>
        /// Ressurser som er tilordnet denne posten.
        /// </summary>
        public IEnumerable<ResourceItem> Resources
        {
            // Post and its Resources must be non-null when this is enumerated; a null Amount
            // becomes 0, while AmountTariff stays null.
            get
            {
                foreach(var resource in Post.Resources)
                {
                    yield return new ResourceItem
                    {
                        Resource = resource.Resource,
                        UnitPrice = resource.UnitPrice,
                        Amount = resource.Amount ?? 0,
                        AmountTariff = resource.AmountTariff
                    };
                }
            }
        }

        public Guid? ID => Post.Id;
        public string Name => Post.Name;
        public string Dimension => Post.Dimension;
        public string UnitName => Post.UnitName;
        public decimal? Price => Post.Price;
    }

    public class ResourceItem : IPriceBankItem
    {
        public Resource Resource { get; set; }
        public decimal? UnitPrice { get; set; }
        public double Amount { get; set; }
        public double? AmountTariff { get; set; }

        /// <summary>
        /// UnitPrice is held separately, while Price always reads the wrapped Resource.
        /// </summary>
        public Guid? ID { get => this.Resource.Id; }
        public string Name { get => this.Resource.Name; }
        public string Dimension { get => this.Resource.Dimension; }
        public string UnitName { get => this.Resource.UnitName; }
        public decimal? Price { get => this.Resource.Price; }
    }
}
