/*
 * Loads events, clients and direction names from the database in the constructor, then shows a
 * filtered view of the events. Events are copied into EventPresenter objects held in a full list.
 * DisplayEvents rebuilds the bound collection from that list using the direction and date combo
 * box selections, and it reruns whenever either selection changes. It also refills the client
 * collection and publishes it through the static ClientAuthList, while the auth button opens a
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia.Controls;
using demo4_true.Models;
using Microsoft.EntityFrameworkCore;
using demo4_true.ModelsMy;
using Avalonia.Media.Imaging;
using System.IO;
using System.Collections.ObjectModel;
using Window = Avalonia.Controls.Window;

namespace demo4_true
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Bound to the list box once; DisplayEvents clears and refills it instead of replacing it,
        /// so that binding stays valid.
        /// </summary>
        private ObservableCollection<EventPresenter> events = new();
        private List<EventPresenter> dataSourceEvent;
        private ObservableCollection<ClientAuth> authClients = new();
        private List<ClientAuth> dataSourceClient;
        public List<string> DirectionsList { get; }
        public List<DateTime> DatesList { get; }
        /// <summary>
        /// Static, so it can be reached without a window reference; each DisplayEvents call points
        /// it at this window's client collection.
        /// </summary>
        public static ObservableCollection<ClientAuth> ClientAuthList { get; set; }
        public MainWindow()
        {
            InitializeComponent();
            using (Demo4Context context = new())
            {
                // Direction is copied along with the scalar fields so that the direction filter
                // can compare its Name.
                dataSourceEvent = context.Events.Select(it => new EventPresenter
                {
                    Sobitie = it.Sobitie,
                    Date = it.Date,
                    Days = it.Days,
                    City = it.City,
                    Photopath = it.Photopath,
                    DirectionId = it.DirectionId,
                    Direction = it.Direction,
                }).ToList();

                EventListBox.ItemsSource = events;
                dataSourceClient = context.Clients.Select(it => new ClientAuth()
                {
                    Id = it.Id,
                    Password = it.Password,
                    Role = it.Role,
                    FIO = it.Fio,
                    PhotoPath = it.Photopath
                }).ToList();
                
                DirectionsList = context.Directions.Select(it => it.Name).ToList();
                DirectionComboBox.ItemsSource = DirectionsList;
                
                // One entry per event, so a date shared by several events appears several times in
                // the combo box.
                DatesList = dataSourceEvent.Select(s => s.Date).ToList();
                DateComboBox.ItemsSource = DatesList;
                
                // Both combo boxes start with no selection, so every loaded event is shown.
                DisplayEvents();
            }
        }
        public class EventPresenter : Event // Клас для отображения данных
        {
            public EventPresenter() { }
            /// <summary>
            /// Resolves Photopath against the application base directory on each read; any failure,
            /// such as a missing file or null path, returns null so no image is drawn.
            /// </summary>
            public Bitmap Image
            {
                get
                {
                    try
                    {
                        var path = Path.Combine(AppContext.BaseDirectory, Photopath);
                        return new Bitmap(path);
                    }
                    catch
                    {
                        return null;
                    }
                }
            }
        }
        public void DisplayEvents()
        {
            // Each filter builds a new list, so dataSourceEvent itself stays the full set.
            var filteredEvents = dataSourceEvent;
            
            events.Clear();
            authClients.Clear();
            
            if (DirectionComboBox.SelectedItem != null)
            {
                filteredEvents = filteredEvents
                    .Where(it => it.Direction.Name == (string)DirectionComboBox.SelectedItem)
                    .ToList();
            }
            
            if (DateComboBox.SelectedItem != null)
            {
                // Only the calendar day is compared, so an event at 18:00 matches a selected date
                // at midnight of the same day.
                var selectedDate = (DateTime)DateComboBox.SelectedItem;
                filteredEvents = filteredEvents
                    .Where(it => it.Date.Date == selectedDate.Date)
                    .ToList();
            }
            foreach (var eventPresenter in filteredEvents)
            {
                events.Add(eventPresenter);
            }
            // Clients are not filtered; the whole loaded list is re-added on every call.
            foreach (var client in dataSourceClient)
            {
                authClients.Add(client);
            }
            ClientAuthList = authClients;
        }
        
        private void AuthButton_OnClick(object sender, Avalonia.Interactivity.RoutedEventArgs e)
        {
            Auth authWindow = new();
            // Opens modally over this window; the returned task is not awaited, so this handler
            // returns at once.
            authWindow.ShowDialog(this);
        }

        private void DirectionComboBox_OnSelectionChanged(object? sender, SelectionChangedEventArgs e)
        {
            DisplayEvents();
        }

        private void DateComboBox_OnSelectionChanged(object? sender, SelectionChangedEventArgs e)
        {
            DisplayEvents();
        }
    }
}
