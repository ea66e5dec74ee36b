/*
 * Loads terrain segments one after another from the asset provider, publishes their bytes, and
 * parses the binary world definition header. Requests wait in a list whose head is the one being
 * loaded. Each completion or failed lookup removes the head and starts the next one. Loaded bytes
 * are either gzip-decompressed or read as they are, then sent with the segment indexes through
 * WorldMapRawDataLoadedSignal.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using ICSharpCode.SharpZipLib.GZip;

namespace com.elroria.warlands.gameplay.worldmap
{
    using gameEntity.helpers;
    using gameEntity.model;
    using strange.extensions.command.api;
    using assetprovider;
    using fileLoading.delegates;
    using utils.helpers;

    public class WorldMapDataService : IWorldMapDataService
    {
        [Inject]
        public WorldMapRawDataLoadedSignal WorldMapRawDataLoadedSignal { get; set; }
        [Inject]
        public IGameEntityModelReader GameEntityModelReader { private get; set; }
        
        /// <summary>
        /// Counts the queued requests, including the one currently loading.
        /// </summary>
        public int ActiveRequest
        {
            get { return requests.Count; }
        }
        
        private readonly List<WorldMapSegmentRequest> requests;

        public WorldMapDataService()
        {
            requests = new List<WorldMapSegmentRequest>();
        }

        public void RequestSegmentLoad(WorldMapSegmentRequest request)
        {
            // An empty list means nothing is loading, so this request starts at once. Otherwise it
            // waits, and since List.Contains uses the struct's Equals, a request for an already
            // queued segment is skipped.
            if (requests.Count == 0)
            {
                requests.Add(request);
                LoadSegment(request);
            }
             else if (!requests.Contains(request))
            {
                requests.Add(request);
            }
        }
        
        
        public byte[] Decompress(Stream stream, ref WorldMapSegmentRequest request)
        {
            // One byte per tile, so a 64 by 64 segment reads 4096 bytes.
            byte[] rawEncodedData = new byte[request.SegmentWidth * request.SegmentHeight];

            if (request.IsCompressed)
            {
                using (GZipInputStream s = new GZipInputStream(stream))
                {
                    s.Read(rawEncodedData, 0, rawEncodedData.Length);
                }
            }
            else
            {
                using (BinaryReader reader = new BinaryReader(stream))
                {
                    // ReadBytes returns a shorter array if the stream ends before the requested
                    // length.
                    rawEncodedData = reader.ReadBytes(rawEncodedData.Length);
                }
            }

            return rawEncodedData;
        }

        private void LoadSegment(WorldMapSegmentRequest request)
        {
            var kingdomType = GameEntityModelReader.OwnActiveArea.KingdomType.WithoutLimbo();
            
            // The name joins the kingdom after WithoutLimbo, the word segment and the indexes, so
            // segment (2, 3) ends in _segment_2_3.
            var assetName = kingdomType + "_segment_" + request.SegmentX + "_" + request.SegmentY;
            
            // When GetAsset returns false, the request is dropped and the next queued one starts,
            // so a segment that cannot be fetched does not stall the queue.
            if (!AssetProvider.Instance.GetAsset(assetName, (TextAsset segmentData) =>
                                                            {
                                                                WorldMapSegmentRequest curRequest = request;
                                                                OnSegmentLoaded(curRequest, segmentData);
                                                            }))
            {
                //the asset has not been loaded from the bundle
                requests.Remove(request);

                if (requests.Count > 0)
                {
                    var nextRequest = requests[0];
                    LoadSegment(nextRequest);
                }
            }
        }

        private void OnSegmentLoaded(WorldMapSegmentRequest request, TextAsset segmentData)
        {
            Stream stream = new MemoryStream(segmentData.bytes);
            var rawEncodedData = Decompress(stream, ref request);
            WorldMapRawDataLoadedSignal.Dispatch(new Vector2(request.SegmentX, request.SegmentY), rawEncodedData);

            // The request is removed only after dispatch, so a request for the same segment made
            // during dispatch is treated as a duplicate.
            requests.Remove(request);
            if (requests.Count > 0)
            {
                var nextRequest = requests[0];
                LoadSegment(nextRequest);
            }
        }

        public IWorldmapDefinition LoadBinaryDefinition(byte[] bytes)
        {
            MemoryStream memoryStream = new MemoryStream(bytes);

            using (var reader = new BinaryReader(memoryStream))
            {
                // The header is read in this fixed order: eight little-endian Int32 values, a
                // one-byte bool, then a UInt32 seed.
                var worldWidth            = reader.ReadInt32();
                var worldHeight           = reader.ReadInt32();
                var segmentWidth          = reader.ReadInt32();
                var segmentHeight         = reader.ReadInt32();
                var worldMidpointX        = reader.ReadInt32();
                var worldMidpointY        = reader.ReadInt32();
                var bitsPerType           = reader.ReadInt32();
                var bitsPerVariant        = reader.ReadInt32();
                var isCompressed          = reader.ReadBoolean();
                // The cast runs in the default unchecked context, so seeds above int.MaxValue
                // become negative.
                var seed                  = (int) reader.ReadUInt32();
                
                // FileSegmentAmount rounds up so a partial edge is covered: a width of 1000 with
                // segments of 64 gives 16 columns.
                return new WorldMapDefinition
                {
                    WorldSize = new IntVector2(worldWidth,worldHeight),
                    FileSegmentSize = new IntVector2(segmentWidth, segmentHeight),
                    FileSegmentAmount = new IntVector2(Mathf.CeilToInt((float)worldWidth / segmentWidth),
                                                       Mathf.CeilToInt((float)worldHeight / segmentHeight)),
                    WorldMidPoint = new IntVector2(worldMidpointX, worldMidpointY),
                    BitsPerType = bitsPerType,
                    BitsPerVariant = bitsPerVariant,
                    IsCompressed = isCompressed,
                    Seed = seed
                };
            }
        }
    }
}
