/*
 * Starts the program and adds each military and hero dialog view under its root. It then runs one
 * frame and checks that every view has a Mediator, which shows that the running context maps each
 * view type to a mediator.
 */
using System;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.military.view.infoDialog;
using com.elroria.warlands.gameplay.military.view.productionDialog;
using strange.extensions.mediation.impl;
using Tests.Messages;
using UnityEngine;
using Xunit;

namespace Tests.Military
{
    /// <summary>
    /// The military and hero dialogs that MilitaryConfig binds, in the started program.
    /// </summary>
    public class MilitaryDialogsTests
    {
        [Fact]
        public void EveryBoundMilitaryAndHeroDialogGetsItsMediatorInTheStartedProgram()
        {
            MessageListDialogTests.StartProgram(out GameObject root);
            try
            {
                var views = new[]
                {
                    typeof(MilitaryInfoDialogView), typeof(RecruitingInfoDialogView), typeof(UpgradeInfoDialogView),
                    typeof(MilitaryProductionDialogView), typeof(HeroDialogView), typeof(HeroDialogSoldiersTabView), typeof(HeroDialogToolsTabView)
                };
                var made = new List<GameObject>();
                foreach (Type viewType in views)
                {
                    // Wired as its prefab would be before it wakes up.
                    var view = new GameObject(viewType.Name);
                    // Unity calls Awake on a component added to an inactive object only once the
                    // object is activated, so the serialized fields are filled before the view
                    // starts.
                    view.SetActive(false);
                    // Under the root, the view sits in the started program's hierarchy, where its
                    // context can be found.
                    view.transform.SetParent(root.transform, false);
                    SerializedFields.Fill(view.AddComponent(viewType));
                    view.SetActive(true);
                    made.Add(view);
                }
                // One frame runs before the check, so any mediation the newly woken views trigger
                // has already happened.
                EngineLoop.RunFrame();
                made.ForEach(view => Assert.True(view.GetComponent<Mediator>() != null, view.name + " has no mediator"));
            }
            finally
            {
                // The reset sits in finally, so a failed assertion still leaves no started program
                // behind for the next test.
                EngineLoop.Reset();
            }
        }
    }
}
