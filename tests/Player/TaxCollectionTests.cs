/*
 * Starts the program without a canvas and runs two frames so the context exists before the binder
 * is taken from it. It then feeds two serialized CollectTaxes replies through
 * LohmClientResponseSignal, the first with OK and the second with ERROR_UNDEFINED, both carrying
 * 60 coins and 1800. Only the first may reach the TaxCollectionResponseSignal listener.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.taxCollection;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.startup;
using com.elroria.warlands.utils;
using Core.Net;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Response.Tax;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using UnityEngine;
using Xunit;

namespace Tests.Player
{
    public class TaxCollectionTests
    {
        /// <summary>
        /// The started program passes an accepted collection's coins and fill time to the tax
        /// panel's signal; a refused collection passes nothing.
        /// </summary>
        [Fact]
        public void AnAcceptedCollectionReachesTheTaxPanelSignal()
        {
            EngineLoop.Reset();
            var view = new GameObject("GameStrangeContextView").AddComponent<GameStrangeContextView>();
            EngineLoop.RunFrames(2);
            IInjectionBinder binder = ((SingleContextSignalCommandMediationContext)view.context).InjectionBinder;
            try
            {
                var received = new List<(int, int)>();
                binder.GetInstance<TaxCollectionResponseSignal>().AddListener((coins, delta) => received.Add((coins, delta)));
                foreach (var status in new[] { DataStatusCodeNetwork.DataStatusCodeType.OK, DataStatusCodeNetwork.DataStatusCodeType.ERROR_UNDEFINED })
                {
                    var reply = new ResponseCollectTaxesNetwork { StatusCode = new DataStatusCodeNetwork { Value = status }, CollectedCoins = 60, TaxCollectionTimeDelta = 1800 };
                    // The reply is serialized with ToBytes and wrapped with the CollectTaxes
                    // command id. It then travels the same signal path a server reply would take.
                    binder.GetInstance<LohmClientResponseSignal>().Dispatch(new BinaryServerCommand((int)DataMobileCommandNetwork.DataMobileCommandType.CollectTaxes, reply.ToBytes()));
                }

                // Exactly one pair, (60, 1800), is expected: the OK reply's coins and time delta,
                // and nothing from the refused one.
                Assert.Equal(new List<(int, int)> { (60, 1800) }, received);
            }
            finally
            {
                EngineLoop.Reset();
            }
        }
    }
}
