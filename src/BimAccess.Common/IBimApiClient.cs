using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using BimAccess.Common.Dtos;

namespace BimAccess.Common
{
    /// <summary>
    /// Disposable, so instances own resources that callers must release.
    /// </summary>
    public interface IBimApiClient : IDisposable
    {
        bool IsAuthenticated { get; }
        Task<string> GetAccessTokenAsync(CancellationToken cancellationToken = default);

        // Projects

        Task<ProjectDto> GetProjectAsync(Guid projectId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns null when no project carries the external id.
        /// </summary>
        Task<ProjectDto?> GetProjectByExternalIdAsync(string externalId, CancellationToken cancellationToken = default);
        Task<DataResult<ProjectDto>> CreateProjectAsync(CreateProjectDto createProject, CancellationToken cancellationToken = default);

        // Models

        Task<List<ModelDto>> GetModelsAsync(Guid projectId, CancellationToken cancellationToken = default);
        Task<ModelDto?> GetModelAsync(Guid modelId, CancellationToken cancellationToken = default);
        Task<DataResult<ModelDto>> CreateModelAsync(CreateModelDto createModel, CancellationToken cancellationToken = default);

        // Revisions

        Task<List<RevisionDto>> GetRevisionsAsync(Guid modelId, CancellationToken cancellationToken = default);
        Task<RevisionDto?> GetRevisionAsync(Guid revisionId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns the processing job id; poll GetRevisionStatusAsync until the state is Done,
        /// Error or Cancelled.
        /// </summary>
        Task<CreateRevisionResult> CreateRevisionAsync(string filePath, string revisionName, Guid modelId, CancellationToken cancellationToken = default);
        /// <summary>
        /// With deleteIfShared false, a shared revision may be left in place and reported through
        /// SuccessDto.
        /// </summary>
        Task<SuccessDto> DeleteRevisionAsync(Guid revisionId, bool deleteIfShared = false, CancellationToken cancellationToken = default);
        Task<JobStatus?> GetRevisionStatusAsync(Guid revisionId, CancellationToken cancellationToken = default);

        // BIM Data

        Task<ProductDto?> GetProductDataAsync(Guid projectId, Guid revisionId, string globalId, bool getPropertySets = false, CancellationToken cancellationToken = default);
        Task<QueryResultItem?> GetProductDetailsAsync(Guid projectId, Guid revisionId, string globalId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Keyed by the element's global id.
        /// </summary>
        Task<IDictionary<string, ProductDto>> GetAllProductDataAsync(Guid projectId, Guid revisionId, bool getPropertySets = false, CancellationToken cancellationToken = default);
        Task<List<string>> GetIfcTypesAsync(Guid revisionId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Null means no structure is available; ContainmentStructureHelper.GetNode accepts that
        /// null.
        /// </summary>
        Task<ContainmentStructure?> GetIfcContainmentStructureAsync(Guid revisionId, CancellationToken cancellationToken = default);

        // Sharing

        Task<DataResult<SharingInfo>> CreateSharedKeyAsync(Guid revisionId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Uses the key produced by CreateSharedKeyAsync for the same revision.
        /// </summary>
        Task<SuccessDto> RequestSharedAccessAsync(Guid revisionId, SharingInfo sharingInfo, CancellationToken cancellationToken = default);

        // Conversion

        Task<CreateRevisionResult?> ConvertBimSyncRevisionAsync(ConvertBimSyncProject convertProject, CancellationToken cancellationToken = default);
    }
}
