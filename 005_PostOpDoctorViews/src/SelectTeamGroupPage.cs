/*
 * Builds, in code, a two-level selectable list of teams and their groups inside groupLayout, and
 * keeps it in step with a SelectGroupViewModel through change events. When the model raises Teams,
 * one vertical container per team is appended, holding a tappable team row. When a team's Selected
 * flips, its container is expanded with group rows and a new-group row, or collapsed back to the
 * team row alone. Group rows swap their check image on Selected, and groups added to
 * SelectedTeamGroups are inserted into their team's container. Each container is found again by
 * the Team it carries as BindingContext.
 */
using Xamarin.Forms;
using Mirolor.XForms.Views;
using PostOp.Shared.ViewModels.Doctors;
using System.ComponentModel;
using System;
using PostOp.Shared.Models;
using PostOp.Core;
using Mirolor.XForms.Controls;
using System.Collections.Specialized;
using System.Linq;

namespace PostOp.Doctor.Views
{
    public partial class SelectTeamGroupPage : BaseView
    {
        /// <summary>
        /// View model handlers can only be attached once a binding context exists, so they are
        /// hooked from BindingContextChanged rather than here.
        /// </summary>
        public SelectTeamGroupPage()
        {
            InitializeComponent();
            this.BindingContextChanged += SelectTeamGroupPage_BindingContextChanged;
        }

        void SelectTeamGroupPage_BindingContextChanged(object sender, EventArgs e)
        {
            var model = this.BindingContext as SelectGroupViewModel;
            // Removing before adding leaves exactly one subscription if the same model is assigned
            // again, so each property change is handled once.
            model.PropertyChanged -= ViewModelPropertyChanged;
            model.PropertyChanged += ViewModelPropertyChanged;
        }

        /// <summary>
        /// Builds one group row with the check image before the name. The TeamGroup is the
        /// BindingContext so GroupPropertyChanged can find the row by Id; callers add the tap
        /// gesture themselves.
        /// </summary>
        private StackLayout GetGroupLayout(TeamGroup item)
        {
            var groupLabel = new Label()
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Text = item.Name,
                TextColor = AppColors.TextColor,
                FontSize = 18,
            };
            var flag = new Image()
            {
                Source = item.Selected ? "btn_select_on.png" : "btn_select_off.png",
                HeightRequest = 24,
                WidthRequest = 24,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center
            };
            var group = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start,
                BackgroundColor = Color.White,
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(20, 0, 20, 0),
                HeightRequest = 50,
                Spacing = 10,
                BindingContext = item,
                Children =
                {
                    flag,
                    groupLabel
                }
            };

            return group;
        }

        /// <summary>
        /// Only Add is handled, and only the first new item; other collection actions leave the
        /// layout unchanged.
        /// </summary>
        void SelectedTeamGroups_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                var model = this.BindingContext as SelectGroupViewModel;

                var item = e.NewItems[0] as TeamGroup;

                // Despite its name, this is the team's vertical container in groupLayout, matched
                // by comparing each child's Team Id with the group's TeamId.
                var teamLayout = groupLayout.Children.Where(c =>
                {
                    return (c.BindingContext as Team).Id == item.TeamId;
                }).FirstOrDefault() as StackLayout;

                var group = GetGroupLayout(item);
                group.GestureRecognizers.Add(new TapGestureRecognizer()
                    {
                        Command = model.GroupSelectCommand,
                        CommandParameter = item.Id
                    });
                item.PropertyChanged += GroupPropertyChanged;

                var newGroup = teamLayout.Children[teamLayout.Children.Count - 1];
                // An expanded container ends with a full-width separator and the new-group row, so
                // both inserts land just before them. With [team, sep, g1, sep, new] (5 children),
                // the separator goes in at 3 and the group at 4, giving [team, sep, g1, sep,
                // group, sep, new].
                teamLayout.Children.Insert(teamLayout.Children.Count - 2, GetSeparator());
                teamLayout.Children.Insert(teamLayout.Children.Count - 2, group);
            }
        }

        void ViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var viewModel = this.BindingContext as SelectGroupViewModel;
            if (e.PropertyName == "SelectedTeamGroups")
            {
                // Subscribing here means groups added to the newly assigned collection get
                // inserted into the layout.
                viewModel.SelectedTeamGroups.CollectionChanged += SelectedTeamGroups_CollectionChanged;
            }
            if (e.PropertyName == "Teams")
            {
                foreach (var team in viewModel.Teams)
                {
                    var teamLabel = new Label()
                    {
                        HorizontalOptions = LayoutOptions.StartAndExpand,
                        VerticalOptions = LayoutOptions.Center,
                        Text = team.Name,
                        TextColor = AppColors.TextColor,
                        FontSize = 18,
                    };
                    var teamFlag = new Image()
                    {
                        Source = "btn_off.png",
                        HeightRequest = 24,
                        WidthRequest = 24,
                        HorizontalOptions = LayoutOptions.End,
                        VerticalOptions = LayoutOptions.Center
                    };
                    // Team row shows the name with the on/off image at the far end. It is wrapped
                    // in a vertical container so group rows can be stacked below it.
                    var teamLayout = new StackLayout()
                    {
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        VerticalOptions = LayoutOptions.Start,
                        BackgroundColor = Color.White,
                        Orientation = StackOrientation.Horizontal,
                        Padding = new Thickness(20, 0, 20, 0),
                        HeightRequest = 50,
                        Spacing = 10,
                        BindingContext = team,
                        Children =
                        {
                            teamLabel,
                            teamFlag
                        }
                    };

                    var container = new StackLayout()
                    {
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        VerticalOptions = LayoutOptions.Start,
                        BackgroundColor = Color.White,
                        Orientation = StackOrientation.Vertical,
                        Spacing = 0,
                        BindingContext = team,
                        Children =
                        {
                            teamLayout
                        }
                    };

                    // The tap only runs TeamSelectCommand with the team Id; the row's look changes
                    // only through TeamPropertyChanged when Selected changes.
                    teamLayout.GestureRecognizers.Add(new TapGestureRecognizer()
                        {
                            Command = viewModel.TeamSelectCommand,
                            CommandParameter = team.Id
                        });
                    // Remove-then-add keeps a single handler per team if Teams is raised again for
                    // the same objects.
                    team.PropertyChanged -= TeamPropertyChanged;
                    team.PropertyChanged += TeamPropertyChanged;

                    groupLayout.Children.Add(container);
                }
            }
        }

        void TeamPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var team = sender as Team;
            var viewModel = this.BindingContext as SelectGroupViewModel;
            if (e.PropertyName == "Selected")
            {
                // The container is matched by comparing the hash code of its bound Team with the
                // sender's.
                var container = groupLayout.Children.Where(c =>
                {
                    return (c.BindingContext as Team).GetHashCode() == team.GetHashCode();
                }).FirstOrDefault() as StackLayout;

                // The team row is always the container's first child: it is added at creation, and
                // the collapse loop starts removing at index 1.
                var layout = container.Children.FirstOrDefault() as StackLayout;
                var teamFlag = layout.Children.Where(c => c is Image).FirstOrDefault() as Image;
                if (team.Selected)
                {
                    teamFlag.Source = "btn_on.png";

                    if (team.Groups != null)
                    {
                        var i = 0;
                        foreach (var group in team.Groups)
                        {
                            var g = GetGroupLayout(group);
                            g.GestureRecognizers.Add(new TapGestureRecognizer()
                                {
                                    Command = viewModel.GroupSelectCommand,
                                    CommandParameter = group.Id
                                });
                            group.PropertyChanged -= GroupPropertyChanged;
                            group.PropertyChanged += GroupPropertyChanged;

                            // The first group is preceded by a full-width separator, later ones by
                            // the indented separator from GetSeparator.
                            if (i == 0)
                            {
                                container.Children.Add(new ExtSeparator());
                            }
                            else
                            {
                                container.Children.Add(GetSeparator());
                            }
                            container.Children.Add(g);
                            i++;
                        }
                    }

                    // The closing separator and the new-group row must stay the last two children,
                    // because SelectedTeamGroups_CollectionChanged inserts new groups at Count -
                    // 2.
                    container.Children.Add(new ExtSeparator());

                    var newGroupLabel = new Label
                    {
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.Center,
                        Text = "新建分组",
                        TextColor = Color.FromHex("139b85"),
                        FontSize = 18,
                    };

                    var newGroupFlag = new Image()
                    {
                        Source = "ic_add.png",
                        HeightRequest = 16,
                        WidthRequest = 16,
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.Center
                    };

                    var newGroupLayout = new StackLayout()
                    {
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        Orientation = StackOrientation.Horizontal,
                        Children =
                        {
                            newGroupFlag,
                            newGroupLabel
                        }
                    };
                    var newGroupContainer = new StackLayout()
                    {
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        BackgroundColor = Color.White,
                        Padding = new Thickness(20, 0, 20, 0),
                        HeightRequest = 50,
                        Spacing = 10,
                        Children = { newGroupLayout }
                    };
                    // The new-group row sends NewGroupCommand with the team Id so the command
                    // knows which team the group is for.
                    newGroupContainer.GestureRecognizers.Add(new TapGestureRecognizer()
                        {
                            Command = viewModel.NewGroupCommand,
                            CommandParameter = team.Id
                        });

                    container.Children.Add(newGroupContainer);

                }
                else
                {
                    teamFlag.Source = "btn_off.png";
                    // The i-- and i++ cancel out, so i stays 1 and each pass removes the child at
                    // index 1 until only the team row is left; 5 children take 4 removals.
                    for (int i = 1; i < container.Children.Count; i--, i++)
                    {
                        container.Children.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Updates a group row's check image when that group's Selected changes.
        /// </summary>
        void GroupPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var group = sender as TeamGroup;
            if (e.PropertyName == "Selected")
            {
                var teamLayout = groupLayout.Children.Where(c =>
                {
                    return (c.BindingContext as Team).Id == group.TeamId;
                }).FirstOrDefault() as StackLayout;

                var groupItemLayout = teamLayout.Children.Where(c =>
                {
                    return c.BindingContext is TeamGroup &&
                        (c.BindingContext as TeamGroup).Id == group.Id;
                }).FirstOrDefault() as StackLayout;
                // Collapsing a team removes its rows but leaves the group handlers attached, so a
                // change for a group with no visible row is ignored here.
                if (groupItemLayout == null)
                {
                    return;
                }

                var groupFlag = groupItemLayout.Children.Where(c => c is Image).FirstOrDefault() as Image;
                if (group.Selected)
                {
                    groupFlag.Source = "btn_select_on.png";
                }
                else
                {
                    groupFlag.Source = "btn_select_off.png";
                }
            }
        }

        /// <summary>
        /// Separator indented 20 on the left to line up with the rows' left padding, used between
        /// groups within a team.
        /// </summary>
        private StackLayout GetSeparator()
        {
            var container = new StackLayout()
            {
                Padding = new Thickness(20, 0, 0, 0),
                Spacing = 0,
                Children =
                {
                    new ExtSeparator()
                }
            };
            return container;
        }
    }
}
