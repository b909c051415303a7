/*
 * Contract for turning a PosterAsset into the finished poster, returned as raw bytes.
 */
using IxreFen.Models;

namespace IxreFen.Services;

public interface IPosterGeneratorService
{
    byte[] CreatePoster(PosterAsset posterAsset);
}
